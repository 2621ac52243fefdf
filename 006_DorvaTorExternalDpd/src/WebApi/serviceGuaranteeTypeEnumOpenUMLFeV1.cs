#pragma warning disable 1591

namespace DorvaTor.External.Dpd.WebApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public enum serviceGuaranteeTypeEnumOpenUMLFeV1 {
        
        /// <remarks/>
        TIME0930,
        
        /// <remarks/>
        TIME1200,
        
        /// <remarks/>
        SATURDAY,
        
        /// <remarks/>
        TIMEFIXED,
        
        /// <remarks/>
        INTER,
        
        /// <remarks/>
        DPDNEXTDAY,
    }
}

#pragma warning restore 1591
