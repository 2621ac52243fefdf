/*
 * Body of a tracking request: the common request options, then the number to track.
 */
namespace DorvaTor.External.Ups.Track
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Track/v2.0")]
    public class TrackRequest
    {
        /// <summary>
        /// Request is serialized in the Common namespace, not Track, and Order puts it before
        /// InquiryNumber.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Common/v1.0", Order = 0)]
        public RequestType Request { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string InquiryNumber { get; set; }
    }
}
