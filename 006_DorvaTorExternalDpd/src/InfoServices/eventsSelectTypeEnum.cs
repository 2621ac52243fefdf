#pragma warning disable 1591

namespace DorvaTor.External.Dpd.InfoServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public enum eventsSelectTypeEnum {
        
        /// <remarks/>
        ALL,
        
        /// <remarks/>
        ONLY_LAST,
    }
}

#pragma warning restore 1591
