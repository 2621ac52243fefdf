/*
 * Separates Raben shipments into domestic (NF) and international (IF) orders, as the Description
 * attributes state.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS
{
    public enum RodzajPrzesylkiRaben
    {
        [Description("Domestic orders")]
        NF,
        [Description("International orders")]
        IF
    }
}
