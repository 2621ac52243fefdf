/*
 * Four choices whose Description caption repeats each member name; Anuluj at 0 is the unset
 * default.
 */
using System.ComponentModel;

namespace DorvaTor.Model.COMON.ENUMS
{
    public enum WybierzWartoscEnum
    {
        [Description("Anuluj")]
        Anuluj = 0,
        [Description("Czekaj")]
        Czekaj = 1,
        [Description("Ponow")]
        Ponow = 2,
        [Description("Przerwij")]
        Przerwij = 3
    }
}
