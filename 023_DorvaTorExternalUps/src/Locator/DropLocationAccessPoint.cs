namespace DorvaTor.External.Ups.Locator
{
    public class DropLocationAccessPoint
    {
        /// <summary>
        /// The point's id that a shipment names as its UPSAccessPointID.
        /// </summary>
        public string PublicAccessPointID { get; set; }
    }
}
