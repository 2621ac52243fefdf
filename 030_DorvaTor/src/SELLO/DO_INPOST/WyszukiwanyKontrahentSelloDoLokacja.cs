/*
 * Copies a found Sello contractor's name, country, postal code, town, address line, e-mail and
 * phone into a new InPost Lokacja, putting the whole address line into NazwaUlicy.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_INPOST
{
    class WyszukiwanyKontrahentSelloDoLokacja
    {
        public static Lokacja Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            Lokacja lokacja = new Lokacja()
            {
                Nazwa = kontrahent.Nazwa,
                KodKraju = kontrahent.KodKraju,
                KodPocztowy = kontrahent.KodPocztowy,
                Miasto = kontrahent.Miejscowosc,
                NazwaUlicy = kontrahent.Adres,
                Email = kontrahent.Email,
                Telefon = kontrahent.Telefon,
            };

            return lokacja;
        }
    }
}
