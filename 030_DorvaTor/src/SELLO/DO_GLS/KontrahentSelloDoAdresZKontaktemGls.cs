/*
 * Copies a searched Sello contractor into a GLS address with contact. The company name becomes
 * Nazwa1, the person name becomes Nazwa2 and the address line becomes Ulica, while the phone is
 * passed through unchanged.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_GLS
{
    class KontrahentSelloDoAdresZKontaktemGls
    {
        public static AdresZKontaktemGls Konwertuj(
            WyszukiwanyKontrahentSello kontrahent
            )
        {
            var adres = new AdresZKontaktemGls()
            {
                Nazwa1 = kontrahent.NazwaFirmy,
                Nazwa2 = kontrahent.Nazwa,
                KodKraju = kontrahent.KodKraju,
                KodPocztowy = kontrahent.KodPocztowy,
                Miasto = kontrahent.Miejscowosc,
                Ulica = kontrahent.Adres,
                Telefon = kontrahent.Telefon
            };
            return adres;
        }
    }
}
