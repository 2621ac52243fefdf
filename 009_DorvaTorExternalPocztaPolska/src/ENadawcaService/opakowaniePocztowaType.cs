namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public enum opakowaniePocztowaType {
        
        /// <remarks/>
        FIRMOWA_DO_1KG,
        
        /// <remarks/>
        GABARYT_G1,
        
        /// <remarks/>
        GABARYT_G2,
        
        /// <remarks/>
        GABARYT_G3,
        
        /// <remarks/>
        GABARYT_G4,
        
        /// <remarks/>
        GABARYT_G5,
        
        /// <remarks/>
        PACZKA_DO_POL_KILO
    }
}
