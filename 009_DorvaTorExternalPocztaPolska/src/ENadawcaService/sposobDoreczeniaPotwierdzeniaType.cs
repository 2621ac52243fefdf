namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public enum sposobDoreczeniaPotwierdzeniaType {
        
        /// <remarks/>
        EMAIL,
        
        /// <remarks/>
        SMS,
        
        /// <remarks/>
        TELEFAX,
        
        /// <remarks/>
        TELEFON
    }
}
