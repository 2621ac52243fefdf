using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace DorvaTor.External.PocztaPolska.ENadawcaService
{
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [Serializable]
    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public enum zwrotDokumentowValrovia2021Enum
    {
        VALROVIA_KURIER,
        LIST_POLECONY_PRIORYTETOWY,
        LIST_POLECONY_EKONOMICZNY,
        NIE
    }
}
