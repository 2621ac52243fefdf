using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace DorvaTor.External.PocztaPolska.ENadawcaService
{
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [Serializable]
    [XmlType(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public enum terminRodzajType
    {
        MIEJSKI_DO_3H_DO_5KM,

        MIEJSKI_DO_3H_DO_10KM,

        MIEJSKI_DO_3H_DO_15KM,

        MIEJSKI_DO_3H_POWYZEJ_15KM,

        MIEJSKI_DO_4H_DO_10KM,

        MIEJSKI_DO_4H_DO_15KM,

        MIEJSKI_DO_4H_DO_20KM,

        MIEJSKI_DO_4H_DO_30KM,

        MIEJSKI_DO_4H_DO_40KM,

        KRAJOWY,

        BEZPOSREDNI_DO_30KG,

        BEZPOSREDNI_OD_30KG_DO_100KG,

        EKSPRES24
    }
}
