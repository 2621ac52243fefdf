/*
 * Copies a found contractor's name, postal code, town, street, house and flat numbers, email and
 * phone one to one into a locker recipient, with no trimming or formatting. Nazwa goes into the
 * company name field.
 */
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_PACZKOMATY
{
    class WyszukanyKontrahentSubiektNexoDoOdbiorcaPaczkomat
    {
        public static OdbiorcaPaczkomat Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
        {
            return new OdbiorcaPaczkomat()
            {
                NazwaFirmy = kontrahent.Nazwa,
                KodPocztowy = kontrahent.KodPocztowy,
                Miejscowosc = kontrahent.Miejscowosc,
                Ulica = kontrahent.Ulica,
                NumerDomu = kontrahent.NumerDomu,
                NumerLokalu = kontrahent.NumerLokalu,
                Email = kontrahent.Email,
                Telefon = kontrahent.Telefon
            };
        }
    }
}
