using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace DorvaTor.External.Ruch.ApiRuchTest
{
    [Serializable()]
    [GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [XmlTypeAttribute(Namespace = "https://203.0.113.10/WebServicePwR")]
    public enum FormatPliku
    {
        PDF,
        EPL,
    }
}
