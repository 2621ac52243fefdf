#pragma warning disable 1591

namespace DorvaTor.External.Dpd.WebApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public enum serviceCurrencyEnum {
        
        /// <remarks/>
        PLN,
        
        /// <remarks/>
        EUR,
        
        /// <remarks/>
        USD,
        
        /// <remarks/>
        CHF,
        
        /// <remarks/>
        SEK,
        
        /// <remarks/>
        NOK,
        
        /// <remarks/>
        CZK,
        
        /// <remarks/>
        RON,
        
        /// <remarks/>
        HUF,
        
        /// <remarks/>
        HRK,
        
        /// <remarks/>
        BGN,
        
        /// <remarks/>
        DKK,
        
        /// <remarks/>
        GBP,
        
        /// <remarks/>
        RSD,
        
        /// <remarks/>
        RUB,
        
        /// <remarks/>
        TRY,
    }
}

#pragma warning restore 1591
