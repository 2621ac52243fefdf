namespace DorvaTor.External.Ups.Locator
{
    /// <summary>
    /// One pickup point found.
    /// </summary>
    public class DropLocation
    {
        public DropLocationAddress AddressKeyFormat { get; set; }

        public DropLocationAccessPoint AccessPointInformation { get; set; }
    }
}
