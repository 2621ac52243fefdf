/*
 * Builds the Allegro-related part of a Polish Post shipment from a Subiekt nexo document.
 * Konwertuj fills the transaction and seller ids through two lookup methods. Each method tries its
 * sources in a fixed order: a regex over the remarks, then the first custom-field set, then the
 * second. The first source switched on in the settings decides the result, even when it yields an
 * empty string.
 */
using System.Text.RegularExpressions;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY_ALLEGRO
{
    public class SubiektNexoDoAllegroPoczta
    {
        /// <summary>
        /// Stateless; the channel is copied from the settings and the delivery method is always
        /// left empty.
        /// </summary>
        public static RelatedToAllegroType Konwertuj(DokumentSubiektNexo dokument, SubiektNexoDoAllegroPocztaUstawienia ustawienia)
        {
            return new RelatedToAllegroType()
            {
                idTransakcji = GetIdTransakcji(dokument, ustawienia),
                sellerId = GetIdSprzedawcy(dokument, ustawienia),
                channel = ustawienia.DomyslnyKanal,
                deliveryMethod = string.Empty,
            };
        }

        private static string GetIdSprzedawcy(DokumentSubiektNexo dokument, SubiektNexoDoAllegroPocztaUstawienia ustawienia)
        {
            // With remarks mode on, no custom field is read, even if the regex finds nothing. Null
            // remarks are searched as empty text.
            if (ustawienia.IdSprzedawcyZUwag)
            {
                Match match = Regex.Match(dokument.Uwagi ?? string.Empty, ustawienia.IdSprzedawcyZUwagRegex);

                if (match.Success)
                {
                    // match.Value is the whole first match, so capture groups in the configured
                    // pattern do not narrow the result.
                    return match.Value;
                }

                return string.Empty;
            }

            if (ustawienia.IdSprzedajacegoZPolaWlasnego)
            {
                return dokument.PolaWlasne.GetWartosc(ustawienia.IdSprzedajacegoZPolaWlasnegoPola, dokument.Symbol);
            }

            if (ustawienia.IdSprzedajacegoZPolaWlasnego2)
            {
                return dokument.PolaWlasne2.GetWartosc(ustawienia.IdSprzedajacegoZPolaWlasnego2Pola, dokument.Symbol);
            }

            return string.Empty;
        }

        private static string GetIdTransakcji(DokumentSubiektNexo dokument, SubiektNexoDoAllegroPocztaUstawienia ustawienia)
        {
            // Same precedence as GetIdSprzedawcy, but driven by the purchase-act settings.
            if (ustawienia.IdAktuZakupowegoZUwag)
            {
                Match match = Regex.Match(dokument.Uwagi ?? string.Empty, ustawienia.IdAktuZakupowegoZUwagRegex);

                if (match.Success)
                {
                    return match.Value;
                }

                return string.Empty;
            }

            if (ustawienia.IdAktuZakupowegoZPolaWlasnego)
            {
                return dokument.PolaWlasne.GetWartosc(ustawienia.IdAktuZakupowegoZPolaWlasnegoPola, dokument.Symbol);
            }

            if (ustawienia.IdAktuZakupowegoZPolaWlasnego2)
            {
                return dokument.PolaWlasne2.GetWartosc(ustawienia.IdAktuZakupowegoZPolaWlasnego2Pola, dokument.Symbol);
            }

            return string.Empty;
        }
    }
}
