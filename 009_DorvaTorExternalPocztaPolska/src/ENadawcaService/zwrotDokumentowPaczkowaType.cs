using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace DorvaTor.External.PocztaPolska.ENadawcaService
{
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [Serializable]
    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public enum zwrotDokumentowPaczkowaType
    {
        EKSPRES24,

        PACZKA_EKSTRA_24,

        PACZKA_24,

        PACZKA_48,

        LIST_ZWYKLY_PRIORYTETOWY,

        LIST_ZWYKLY_EKONOMICZNY,

        LIST_POLECONY_PRIORYTETOWY,

        LIST_POLECONY_EKONOMICZNY
    }
}
