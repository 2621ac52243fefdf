/*
 * Builds a LokacjaPatron from a WyszukiwanyKontrahentSello by copying contact and address fields,
 * with the country code fixed to "PL".
 */
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_PATRON
{
    /// <summary>
    /// Konwertuje model WyszukiwanyKontrahentSello na LokacjaPatron. Mozte byc weidziany jako serwis tłumaczące
    /// </summary>
    internal class KontrahentSelloDoOdbiorcaPatronService
    {
        /// <summary>
        /// The argument is read without a null check, so passing null throws
        /// NullReferenceException.
        /// </summary>
        public static LokacjaPatron Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            // The whole Adres string lands in NazwaUlicy, while house and flat numbers stay empty,
            // so the address is never split into parts.
            var lokacjaPatron = new LokacjaPatron()
            {
                Nazwa = kontrahent.NazwaFirmy,
                Nazwisko = kontrahent.Nazwa,
                Email = kontrahent.Email,
                KodKraju = "PL",
                KodPocztowy = kontrahent.KodPocztowy,
                Miasto = kontrahent.Miejscowosc,
                NazwaUlicy = kontrahent.Adres,
                NumerDomu = string.Empty,
                NumerLokalu = string.Empty,
                Telefon = kontrahent.Telefon,
            };

            return lokacjaPatron;
        }
    }
}
