/*
 * Goods categories whose Description attributes pair a code with display text; Pozostale is first,
 * so an unset value means other goods.
 */
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS
{
    public enum RodzajTowaruSuus
    {
        [Description("UB_POZ - Towary pozostałe z wyjątkiem wyłączonych")]
        Pozostale,
        [Description("UB_LEK - Mienie specjalne w tym leki i środki farmaceutyczne")]
        Leki,
        [Description("UB_TEMP - Mienie przewożone w kontrolowanej temperaturze")]
        Temperatura
    }
}
