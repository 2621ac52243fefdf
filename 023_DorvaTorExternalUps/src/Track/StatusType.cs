namespace DorvaTor.External.Ups.Track
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Track/v2.0")]
    public class StatusType
    {
        /// <remarks>D delivered, I in transit, X exception, P pickup, M manifest.</remarks>
        public string Type { get; set; }

        public string Description { get; set; }

        public string Code { get; set; }
    }
}
