/*
 * Document-wide states, each carrying a DescriptionAttribute text. The numbers are sparse (0, 1,
 * 10, 20, 100, 200), and Wydano, Skompletowano and BrakTowaru use different numbers from their
 * StanKompletacjiPozycji namesakes.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.MAGAZYN.ENUMS
{
    /// <summary>
    /// Stan kompletacji dla całego dokumentu.
    /// </summary>
    public enum StanKompletacjiDokumentu
    {
        [Description("Brak")]
        Brak = 0,

        [Description("Wydano")]
        Wydano = 1,

        [Description("W trakcie")]
        WTrakcie = 10,

        [Description("Skompletowano")]
        Skompletowano = 20,

        [Description("Rozbieżność")]
        Rozbieznosc = 100,

        [Description("Brak towaru")]
        BrakTowaru = 200
    }
}
