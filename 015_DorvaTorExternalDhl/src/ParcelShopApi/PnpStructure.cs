namespace DorvaTor.External.Dhl.ParcelShopApi {
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://dhl24.com.pl/servicepoint/provider/service.html?ws=1")]
    public partial class PnpStructure {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string fileName { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string fileData { get; set; }
    }
}
