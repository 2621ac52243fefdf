namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public enum terminKurierskaType {
        
        /// <remarks/>
        BEZPOSREDNI_DO_20KG,
        
        /// <remarks/>
        BEZPOSREDNI_OD_20KG_DO_30KG,
        
        /// <remarks/>
        BEZPOSREDNI_OD_30KG_DO_100KG,
        
        /// <remarks/>
        EKSPRES24,
        
        /// <remarks/>
        KRAJOWY,
        
        /// <remarks/>
        MIEJSKI_DO_3H_DO_10KM,
        
        /// <remarks/>
        MIEJSKI_DO_3H_DO_15KM,
        
        /// <remarks/>
        MIEJSKI_DO_3H_DO_5KM,
        
        /// <remarks/>
        MIEJSKI_DO_3H_POWYZEJ_15KM,
        
        /// <remarks/>
        MIEJSKI_DO_4H_DO_10KM,
        
        /// <remarks/>
        MIEJSKI_DO_4H_DO_15KM,
        
        /// <remarks/>
        MIEJSKI_DO_4H_DO_20KM,
        
        /// <remarks/>
        MIEJSKI_DO_4H_DO_30KM,
        
        /// <remarks/>
        MIEJSKI_DO_4H_DO_40KM
    }
}
