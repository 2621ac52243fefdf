/*
 * One tracking event from a Track reply: a status, with date and time kept as unparsed strings.
 */
namespace DorvaTor.External.Ups.Track
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Track/v2.0")]
    public class ActivityType
    {
        public StatusType Status { get; set; }

        /// <remarks>yyyyMMdd</remarks>
        public string Date { get; set; }

        /// <remarks>HHmmss</remarks>
        public string Time { get; set; }
    }
}
