/*
 * Turns one Opakowanie into a single SUUS sub-package. The packaging symbol is always EUR, the
 * weight is copied unchanged, each dimension passes through Zaokraglanie.WGoreDoCalkowitej, and
 * the package count is 1.
 */
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.PRZEWOZNIK.SUUS.KONWERTERY
{
    public static class PodpaczkaSuusKonwerter
    {
        public static PodpaczkaSuus Konwertuj(Opakowanie opakowanie)
        {
            return new PodpaczkaSuus()
            {
                SymbolOpakowania =  SymbolOpakowaniaSuus.EUR,
                Waga = opakowanie.Waga,
                Dlugosc = Zaokraglanie.WGoreDoCalkowitej(opakowanie.Wymiary.Dlugosc),
                Szerokosc = Zaokraglanie.WGoreDoCalkowitej(opakowanie.Wymiary.Szerokosc),
                Wysokosc = Zaokraglanie.WGoreDoCalkowitej(opakowanie.Wymiary.Wysokosc),
                LiczbaOpakowan = 1
            };

        }
    }
}
