using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace DorvaTor.External.PocztaPolska.ENadawcaService
{
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [Serializable]
    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public enum typOpakowanieType
    {
        KL1,

        KL2,

        KL3,

        S21,

        S22,

        S23,

        P31,

        P32,

        P33,

        SP41,

        SP42,

        WKL51,

        K1,

        K2,

        K3,

        P,

        W
    }
}
