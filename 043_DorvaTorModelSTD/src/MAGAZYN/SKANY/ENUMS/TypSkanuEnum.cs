/*
 * Scan origins. Nieznany is the zero default and the only member without a DescriptionAttribute,
 * so any description lookup has to handle it.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.MAGAZYN.SKANY.ENUMS
{
    public enum TypSkanuEnum
    {
        Nieznany = 0,

        [Description("Wykonany za pomocą skanera")]
        SkanKolektorem = 1,

        [Description("Wprowadzony przez użytkownika")]
        Reczny = 2,

        [Description("Utworzony automatycznie przy przenoszeniu towaru między kontenerami")]
        Przeniesiony = 3
    }
}
