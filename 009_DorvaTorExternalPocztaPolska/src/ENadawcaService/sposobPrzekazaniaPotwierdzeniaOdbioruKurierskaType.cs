namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public enum sposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType {
        
        /// <remarks/>
        BEZPOSREDNI_DO_20KG,
        
        /// <remarks/>
        EKSPRES24,
        
        /// <remarks/>
        LIST_ZWYKLY_PRIORYTETOWY,
        
        /// <remarks/>
        MIEJSKI_DO_3H_DO_10KM,
        
        /// <remarks/>
        MIEJSKI_DO_3H_DO_15KM,
        
        /// <remarks/>
        MIEJSKI_DO_3H_DO_5KM,
        
        /// <remarks/>
        MIEJSKI_DO_3H_POWYZEJ_15KM,
        
        /// <remarks/>
        PACZKA_24,
        
        /// <remarks/>
        PACZKA_48
    }
}
