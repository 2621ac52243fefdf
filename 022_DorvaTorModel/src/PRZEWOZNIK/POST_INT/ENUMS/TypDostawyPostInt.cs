/*
 * Delivery destination kinds with Description display text; NaAdres, the first member, is the
 * default.
 */
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS
{
    public enum TypDostawyPostInt
    {
        [Description("Na adres")]
        NaAdres,
        [Description("Oddział")]
        Oddzial,
        [Description("Magazyn")]
        Magazyn
    }
}
