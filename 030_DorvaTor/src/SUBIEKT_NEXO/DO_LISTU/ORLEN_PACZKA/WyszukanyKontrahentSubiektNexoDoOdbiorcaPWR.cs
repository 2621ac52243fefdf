/*
 * Builds a recipient from a contractor found in a search. Unlike GetOdbiorca in SubiektNexoDoPwr,
 * it keeps the contractor's Imie and Nazwisko and cleans the phone number with OczyscTelefon.
 */
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.ORLEN_PACZKA
{
    internal class WyszukanyKontrahentSubiektNexoDoOdbiorcaPWR
    {
        public static KontrahentPWR Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
        {
            return new KontrahentPWR()
            {
                Email = kontrahent.Email,
                Telefon = kontrahent.Telefon.OczyscTelefon(),
                NazwaFirmy = kontrahent.Nazwa,
                Imie = kontrahent.Imie,
                Nazwisko = kontrahent.Nazwisko,
                KodPocztowy = kontrahent.KodPocztowy,
                Miasto = kontrahent.Miejscowosc,
                Ulica = kontrahent.Ulica,
                NumerDomu = kontrahent.NumerDomu,
                NumerLokalu = kontrahent.NumerLokalu
            };
        }
    }
}
