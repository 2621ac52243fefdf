/*
 * Shipment in a Track reply, listing its packages.
 */
namespace DorvaTor.External.Ups.Track
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Track/v2.0")]
    public class ShipmentType
    {
        /// <summary>
        /// Repeated Package elements fill the array, and no enclosing list element is expected.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Package")]
        public PackageType[] Package { get; set; }
    }
}
