using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace DorvaTor.External.PocztaPolska.ENadawcaService
{
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [Serializable]
    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public enum terminZwrotDokumentowKurierskaType
    {
        MIEJSKI_DO_3H_DO_5KM,

        MIEJSKI_DO_3H_DO_10KM,

        MIEJSKI_DO_3H_DO_15KM,

        MIEJSKI_DO_3H_POWYZEJ_15KM,

        BEZPOSREDNI_DO_20KG,

        EKSPRES24
    }
}
