namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public enum godzinaDoreczeniaValrovia2021Enum {
        
        /// <remarks/>
        B2,
        
        /// <remarks/>
        DO_GODZ_12,
        
        /// <remarks/>
        DO_GODZ_8,
        
        /// <remarks/>
        DO_GODZ_9,
        
        /// <remarks/>
        PO_GODZ_17
    }
}
