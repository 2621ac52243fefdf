/*
 * Maps an order party (Kontrahent) or a plain address (Adres) onto the AdresSuus shape used by the
 * SUUS shipment export. Both overloads build a new AdresSuus and join the house and flat numbers
 * with one space.
 */
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.Model.PRZEWOZNIK.SUUS;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_SUUS
{
    public class AdresSuusKonwerter
    {
        public static AdresSuus Konwertuj(Kontrahent adresZlecenia)
        {
            var adresSuus = new AdresSuus();

            // A null party gives an empty AdresSuus rather than null, so callers can assign the
            // result without checking it.
            if (adresZlecenia != null)
            {
                adresSuus.Nazwa = adresZlecenia.Nazwa;
                adresSuus.KodKraju = adresZlecenia.AdresSiedziby.Kraj.Kod;
                adresSuus.KodPocztowy = adresZlecenia.AdresSiedziby.KodPocztowy;
                adresSuus.Miasto = adresZlecenia.AdresSiedziby.Miasto;
                adresSuus.Ulica = adresZlecenia.AdresSiedziby.Ulica;
                // The space is always added, so house "12" with no flat number gives "12 ".
                adresSuus.NrDomuLokalu = adresZlecenia.AdresSiedziby.NrDomu + " " + adresZlecenia.AdresSiedziby.NrLokalu;
                adresSuus.OsobaKontaktowa = adresZlecenia.Nazwisko;
                adresSuus.Telefon = adresZlecenia.Telefon;
                adresSuus.Email = adresZlecenia.Email;
            }
            return adresSuus;
        }

        /// <summary>
        /// Unlike the Kontrahent overload, this one reads every field directly and uses the surname
        /// as the name when the company name is blank or whitespace.
        /// </summary>
        public static AdresSuus Konwertuj(Adres adresZlecenia)
        {
            return new AdresSuus
            {
                Nazwa = !string.IsNullOrWhiteSpace(adresZlecenia.NazwaFirmy)
                    ? adresZlecenia.NazwaFirmy
                    : adresZlecenia.Nazwisko,
                KodKraju = adresZlecenia.Kraj.Kod,
                KodPocztowy = adresZlecenia.KodPocztowy,
                Miasto = adresZlecenia.Miasto,
                Ulica = adresZlecenia.Ulica,
                NrDomuLokalu = adresZlecenia.NrDomu + " " + adresZlecenia.NrLokalu,
                OsobaKontaktowa = adresZlecenia.Nazwisko,
                Telefon = adresZlecenia.Telefon,
                Email = adresZlecenia.Email
            };
        }
    }
}
