/*
 * Maps a Subiekt GT contractor onto a GLS address-with-contact record, copying address fields and
 * phone and merging street details into one street line.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_GLS
{
    internal class KontrahentSubiektGtDoAdresZKontaktemGls
    {
        public static AdresZKontaktemGls Konwertuj(KontrahentSubiektGT kontrahent)
        {
            var podmiot = new AdresZKontaktemGls()
            {
                Nazwa1 = kontrahent.Adres.Nazwa,
                KodKraju = kontrahent.Adres.KodKraju,
                KodPocztowy = kontrahent.Adres.KodPocztowy,
                Miasto = kontrahent.Adres.Miasto,
                Ulica = kontrahent.Adres.Ulica + " " + kontrahent.Adres.NumerDomu
            };
            // The flat number is added only when present, e.g. street Długa, house 5, flat 3 gives
            // "Długa 5 m. 3", and without a flat "Długa 5".
            if (!string.IsNullOrEmpty(kontrahent.Adres.NumerLokalu))
                podmiot.Ulica += " m. " + kontrahent.Adres.NumerLokalu;
            podmiot.Telefon = kontrahent.Telefon;
            return podmiot;
        }
    }
}
