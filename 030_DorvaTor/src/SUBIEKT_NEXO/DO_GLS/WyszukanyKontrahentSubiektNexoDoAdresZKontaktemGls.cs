/*
 * Maps a found Subiekt nexo contractor onto a GLS address with contact, merging street, house
 * number and an optional flat number into one street line.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.SUBIEKT_NEXO.MODEL;

namespace DorvaTor.SUBIEKT_NEXO.DO_GLS
{
    internal class WyszukanyKontrahentSubiektNexoDoAdresZKontaktemGls
    {
        public static AdresZKontaktemGls Konwertuj(WyszukanyKontrahentSubiektNexo kontrahent)
        {
            var adres = new AdresZKontaktemGls
                            {
                                Nazwa1 = kontrahent.Nazwa,
                                KodKraju = kontrahent.KodPanstwa,
                                KodPocztowy = kontrahent.KodPocztowy,
                                Miasto = kontrahent.Miejscowosc,
                                Ulica = kontrahent.Ulica + " " + kontrahent.NumerDomu
                            };

            // The flat number is added only when it is present. For example, street "Long", house
            // "5" and flat "3" give "Long 5 3", and with no flat the result stays "Long 5".
            if(string.IsNullOrEmpty(kontrahent.NumerLokalu) == false)
            {
                adres.Ulica += " " + kontrahent.NumerLokalu;
            }
            adres.Telefon = kontrahent.Telefon;

            return adres;
        }
    }
}
