/*
 * Maps a found Sello contractor onto a new SkyLogistic recipient.
 */
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_SKYLOGISTIC
{
    internal class KontrahentSelloDoOdbiorcaSkyLogistic
    {
        public static OdbiorcaSkyLogistic Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            return new OdbiorcaSkyLogistic()
            {
                Nazwa = kontrahent.NazwaFirmy,
                KodPocztowy = kontrahent.KodPocztowy,
                Miejscowosc = kontrahent.Miejscowosc,
                Ulica = kontrahent.Adres,
                NumerDomu = string.Empty,
                NumerLokalu = string.Empty,
                Telefon = kontrahent.Telefon
            };
        }
    }
}
