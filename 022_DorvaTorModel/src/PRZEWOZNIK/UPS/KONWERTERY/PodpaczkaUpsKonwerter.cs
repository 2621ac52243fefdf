/*
 * Converts a generic Opakowanie into a UPS sub-package by copying the weight, passing each
 * dimension through Zaokraglanie.WGoreDoCalkowitej to fit the int fields, and setting a fixed
 * packaging code; opakowanie and its Wymiary must be non-null.
 */
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;

namespace DorvaTor.Model.PRZEWOZNIK.UPS.KONWERTERY
{
    public class PodpaczkaUpsKonwerter
    {
        public static PodpaczkaUps Konwertuj(Opakowanie opakowanie)
        {
            return   new PodpaczkaUps()
            {
                KodOpakowania = "02",
                Waga = opakowanie.Waga,
                Dlugosc = Zaokraglanie.WGoreDoCalkowitej(opakowanie.Wymiary.Dlugosc),
                Szerokosc = Zaokraglanie.WGoreDoCalkowitej(opakowanie.Wymiary.Szerokosc),
                Wysokosc = Zaokraglanie.WGoreDoCalkowitej(opakowanie.Wymiary.Wysokosc),
            };
        }
    }
}
