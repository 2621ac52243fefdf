namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public enum sposobPrzekazaniaPotwierdzeniaOdbioruPocztowaType {
        
        /// <remarks/>
        EKSPRES24,
        
        /// <remarks/>
        LIST_ZWYKLY_PRIORYTETOWY,
        
        /// <remarks/>
        PACZKA_24,
        
        /// <remarks/>
        PACZKA_48,
        
        /// <remarks/>
        PACZKA_EKSTRA_24
    }
}
