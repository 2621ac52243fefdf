/*
 * Body of a tracking reply: a common status and the shipments found.
 */
namespace DorvaTor.External.Ups.Track
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Track/v2.0")]
    public class TrackResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Common/v1.0")]
        public ResponseType Response { get; set; }

        /// <summary>
        /// Each Shipment element becomes one array entry, read from the Track namespace, while
        /// Response uses Common.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Shipment")]
        public ShipmentType[] Shipment { get; set; }
    }
}
