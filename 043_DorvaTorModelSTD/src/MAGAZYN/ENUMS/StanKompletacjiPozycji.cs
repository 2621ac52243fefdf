/*
 * Per-position states, each with a DescriptionAttribute text. Brak and Rozbieznosc share their
 * numbers with StanKompletacjiDokumentu, but Wydano (30 against 1), Skompletowano (40 against 20)
 * and BrakTowaru (50 against 200) do not, so convert between the two enums by name and not by
 * cast.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.MAGAZYN.ENUMS
{
    /// <summary>
    /// Stan pojedynczej pozycji z punktu widzenia kompletacji.
    /// </summary>
    public enum StanKompletacjiPozycji
    {
        [Description("Brak")]
        Brak = 0,

        [Description("Wydano")]
        Wydano = 30,

        [Description("Skompletowano")]
        Skompletowano = 40,

        [Description("Brak towaru")]
        BrakTowaru = 50,

        [Description("Rozbieżność")]
        Rozbieznosc = 100
    }
}
