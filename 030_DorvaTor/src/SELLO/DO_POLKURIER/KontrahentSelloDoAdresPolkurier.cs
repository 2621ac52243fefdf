/*
 * Copies a Sello contractor's company name, person name, country and postal code, city, street
 * line and phone one-to-one into a new Polkurier address, with no cleaning or splitting of any
 * field.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_POLKURIER
{
    internal class KontrahentSelloDoAdresPolkurier
    {
        public static AdresPolkurier Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            return new AdresPolkurier()
            {
                NazwaFirmy = kontrahent.NazwaFirmy,
                Osoba = kontrahent.Nazwa,
                KodKraju = kontrahent.KodKraju,
                KodPocztowy = kontrahent.KodPocztowy,
                Miasto = kontrahent.Miejscowosc,
                Ulica = kontrahent.Adres,
                Telefon = kontrahent.Telefon
            };
        }
    }
}
