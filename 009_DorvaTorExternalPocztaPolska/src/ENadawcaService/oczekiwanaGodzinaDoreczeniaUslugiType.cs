namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public enum oczekiwanaGodzinaDoreczeniaUslugiType {
        
        /// <remarks/>
        DO0800,
        
        /// <remarks/>
        DO0900,
        
        /// <remarks/>
        DO1200,
        
        /// <remarks/>
        NA1300,
        
        /// <remarks/>
        NA1400,
        
        /// <remarks/>
        NA1500,
        
        /// <remarks/>
        NA1600,
        
        /// <remarks/>
        NA1700,
        
        /// <remarks/>
        NA1800,
        
        /// <remarks/>
        NA1900,
        
        /// <remarks/>
        NA2000,
        
        /// <remarks/>
        PO1700
    }
}
