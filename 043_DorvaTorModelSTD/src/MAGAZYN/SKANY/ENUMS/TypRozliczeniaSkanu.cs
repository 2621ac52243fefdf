/*
 * TypRozliczeniaSkanu values, each with a DescriptionAttribute text. The numbers are sparse (0, 1,
 * 20, 30, 40, 99); Brak is the zero default and BlednySkan sits apart at 99.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.MAGAZYN.SKANY.ENUMS
{
    /// <summary>
    /// Określa z czym związany jest realizowany skan towaru.
    /// </summary>
    public enum TypRozliczeniaSkanu
    {
        [Description("Brak")]
        Brak = 0,

        [Description("Kompletacja dokumentu")]
        KompletacjaDokumentu = 1,

        [Description("Odłożone")]
        Odlozone = 20,

        [Description("Wycofanie skanu")]
        Wycofanie = 30,

        [Description("Przeniesienie między kontenerami")]
        Przeniesienie = 40,

        [Description("Błędny skan")]
        BlednySkan = 99
    }
}
