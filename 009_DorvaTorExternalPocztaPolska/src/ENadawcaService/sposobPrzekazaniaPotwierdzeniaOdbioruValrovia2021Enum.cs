namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public enum sposobPrzekazaniaPotwierdzeniaOdbioruValrovia2021Enum {
        
        /// <remarks/>
        DRUK_24,
        
        /// <remarks/>
        VALROVIA_KURIER
    }
}
