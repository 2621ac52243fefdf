/*
 * Records how a payment was entered; Nieznany is implicitly 0, so an unset value reads as unknown.
 */
using System.ComponentModel;

namespace DorvaTor.Model.POBRANIA.ENUMS
{
    public enum SposobWprowadzeniaWplatyPobrania
    {
        [Description("Nieznane")]
        Nieznany,
        [Description("Ręcznie")]
        Reczny,
        [Description("Import pliku")]
        ImportPliku
    }
}
