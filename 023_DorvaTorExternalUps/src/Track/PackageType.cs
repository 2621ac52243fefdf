/*
 * One tracked package with its number and events.
 */
namespace DorvaTor.External.Ups.Track
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Track/v2.0")]
    public class PackageType
    {
        public string TrackingNumber { get; set; }

        /// <summary>
        /// Repeated Activity elements map straight into the array, with no wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Activity")]
        public ActivityType[] Activity { get; set; }
    }
}
