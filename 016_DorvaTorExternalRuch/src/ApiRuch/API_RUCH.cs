using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace DorvaTor.External.Ruch.ApiRuch
{
    [Serializable()]
    [GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [XmlTypeAttribute(Namespace = "https://203.0.113.10/WebServicePwR")]
    public enum FormatPliku
    {
        PDF,
        EPL,
    }

    [Serializable()]
    [GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [XmlTypeAttribute(Namespace = "https://203.0.113.10/WebServicePwR")]
    public enum FormatPliku3
    {
        PDF,
        EPL,
        PDF10,
        ZPL,
    }
}
