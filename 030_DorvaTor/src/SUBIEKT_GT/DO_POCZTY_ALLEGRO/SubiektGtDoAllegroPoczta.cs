/*
 * Builds the RelatedToAllegroType attached to a shipment from one document and one settings
 * object. The transaction id, seller id and delivery method id are each resolved by a private
 * helper, while the channel is copied straight from the settings. Each helper checks its settings
 * flags in a fixed order of precedence and uses only the first enabled source: a regex match on
 * the document's remarks or a custom field chosen by document type. If no source is enabled, the
 * helper returns an empty string. An enabled regex source with a blank pattern throws
 * KomunikatZOpisemException instead of returning.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.MODEL;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY_ALLEGRO
{
    public static class SubiektGtDoAllegroPoczta
    {
        /// <summary>
        /// The helpers run in initializer order, transaction id first, so when several enabled
        /// regex patterns are blank the exception comes from the first of them.
        /// </summary>
        public static RelatedToAllegroType Get(DokumentSubiektGT dokument, SubiektGtDoAllegroPocztaUstawienia ustawienia)
        {
            return new RelatedToAllegroType()
            {
                idTransakcji = GetIdTransakcji(dokument, ustawienia),
                sellerId = GetIdUzytkownika(dokument, ustawienia),
                channel = ustawienia.DomyslnyKanal,
                deliveryMethod = GetIdMetody(dokument, ustawienia)
            };
        }

        /// <summary>
        /// Returns an empty string whenever IdMetodyZMetodyEksportu is set, even if the remarks
        /// regex is also enabled, because that flag is checked first.
        /// </summary>
        private static string GetIdMetody(DokumentSubiektGT dokument, SubiektGtDoAllegroPocztaUstawienia ustawienia)
        {
            if (ustawienia.IdMetodyZMetodyEksportu)
            {
                return string.Empty;
            }

            if (ustawienia.IdMetodyZUwag)
            {
                if (!string.IsNullOrWhiteSpace(ustawienia.IdMetodyZUwagRegex))
                {
                    // Regex.Match throws ArgumentNullException if the remarks are null. The whole
                    // match is returned, not a capture group: pattern \d+ on remarks "zam 12345 x"
                    // gives "12345".
                    var result = Regex.Match(dokument.Uwaga, ustawienia.IdMetodyZUwagRegex);

                    if (result.Success)
                    { return result.Value; }

                    // No match yields an empty id rather than an error.
                    return string.Empty;
                }

                // The message carries numbered steps telling the user where to enter the missing
                // pattern, and the whole Get call stops here.
                throw new KomunikatZOpisemException("Brak ustawionego wyrażenia regularnego do wyciągania id metody doręczenia z uwag dokumentu",
                     new List<string>() {
                        "1. Przejdż do SUBIEKT GT -> zębatka -> POCZTA POLSKA -> DANE ALLEGRO",
                        "2. Wprowadź odpowiednie wyrażenie dla pobierania id metory doręczenia",
                        "3. Spróbuj ponownie"
                    });
            }

            return string.Empty;
        }

        /// <summary>
        /// Precedence is constant value, then remarks regex, then custom field. Only the first
        /// enabled source is consulted, so an enabled constant value hides the other two, and a
        /// null constant value is returned as null.
        /// </summary>
        private static string GetIdUzytkownika(DokumentSubiektGT dokument, SubiektGtDoAllegroPocztaUstawienia ustawienia)
        {
            if (ustawienia.IdUzytkownikaStale)
            {
                return ustawienia.IdUzytkownikaStaleWartosc;
            }

            if (ustawienia.IdUzytkownikaZUwag)
            {
                if (!string.IsNullOrWhiteSpace(ustawienia.IdUzytkownikaZUwagRegex))
                {
                    var result = Regex.Match(dokument.Uwaga, ustawienia.IdUzytkownikaZUwagRegex);

                    if (result.Success)
                    { return result.Value; }

                    return string.Empty;
                }

                throw new KomunikatZOpisemException("Brak ustawionego wyrażenia regularnego do wyciągania id sprzedającego z uwag dokumentu",
                     new List<string>() {
                        "1. Przejdż do SUBIEKT GT -> zębatka -> POCZTA POLSKA -> DANE ALLEGRO",
                        "2. Wprowadź odpowiednie wyrażenie dla pobierania id sprzedającego",
                        "3. Spróbuj ponownie"
                    });
            }

            if (ustawienia.IdUzytkownikaZPolaWlasnego)
            {
                // Only the first entry whose document type equals the document's is used; with no
                // entry for that type the seller id is empty.
                var pole = ustawienia.IdUzytkownikaZPolaWlasnegoPola.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);

                if (pole != null)
                {
                    return dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(pole.NazwaKolumny);
                }

                return string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Same scheme as the seller id but without a constant option: the remarks regex takes
        /// precedence over the custom field.
        /// </summary>
        private static string GetIdTransakcji(DokumentSubiektGT dokument, SubiektGtDoAllegroPocztaUstawienia ustawienia)
        {
            if (ustawienia.IdAktuZakupowegoZUwag)
            {
                if (!string.IsNullOrWhiteSpace(ustawienia.IdAktuZakupowegoZUwagRegex))
                {
                    var result = Regex.Match(dokument.Uwaga, ustawienia.IdAktuZakupowegoZUwagRegex);

                    if (result.Success)
                    { return result.Value; }

                    return string.Empty;
                }

                throw new KomunikatZOpisemException("Brak ustawionego wyrażenia regularnego do wyciągania id aktu zakupowego z uwag dokumentu",
                     new List<string>() {
                        "1. Przejdż do SUBIEKT GT -> zębatka -> POCZTA POLSKA -> DANE ALLEGRO",
                        "2. Wprowadź odpowiednie wyrażenie dla pobierania id aktu zakupowego",
                        "3. Spróbuj ponownie"
                     });
            }

            if (ustawienia.IdAktuZakupowegoZPolaWlasnego)
            {
                // Custom field lookup as for the seller id: first entry matching the document
                // type, otherwise an empty string.
                var pole = ustawienia.IdAktuZakupowegoZPolaWlasnegoPola.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);

                if (pole != null)
                {
                    return dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(pole.NazwaKolumny);
                }

                return string.Empty;
            }

            return string.Empty;
        }
    }
}
