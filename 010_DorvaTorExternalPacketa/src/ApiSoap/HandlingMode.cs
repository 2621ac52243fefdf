#pragma warning disable 1591

namespace DorvaTor.External.Packeta.ApiSoap {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zasilkovna.cz/api/soap.wsdl")]
    public enum HandlingMode {
        
        /// <remarks/>
        own,
        
        /// <remarks/>
        create,
        
        /// <remarks/>
        carrier,
    }
}

#pragma warning restore 1591
