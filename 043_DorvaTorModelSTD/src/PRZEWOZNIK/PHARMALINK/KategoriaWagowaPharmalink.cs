/*
 * Weight categories numbered 0 to 4; their Description texts are Roman numerals, except 0 for
 * Kat0.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK
{
    public enum KategoriaWagowaPharmalink
    {
        [Description("0")]
        Kat0,
        [Description("I")]
        Kat1,
        [Description("II")]
        Kat2,
        [Description("III")]
        Kat3,
        [Description("IV")]
        Kat4
    }
}
