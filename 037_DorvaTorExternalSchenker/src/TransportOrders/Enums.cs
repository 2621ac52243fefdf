namespace DorvaTor.External.Schenker.TransportOrders {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.schenker.pl/TransportOrders/")]
    public enum DataOrigin {
        
        WS2,
        
        [System.Xml.Serialization.XmlEnumAttribute("*WS2")]
        WS21,
        
        SC5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.schenker.pl/TransportOrders/")]
    public enum Dictionary {
        
        referDict,
        
        serviceDict,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.schenker.pl/StandardTypes/")]
    public enum ReferenceType {
        
        SHP,
        
        PKG,
        
        CGN,
        
        DWB,
        
        COR,
        
        FF,
        
        ZDNNO,
    }
}
