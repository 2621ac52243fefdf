/*
 * Builds the Allegro-related data for a postal shipment from a WF-MAG document. Get fills the
 * seller id and transaction id through the two helper methods, takes the channel from the settings
 * and leaves the delivery method empty. Each helper picks its source from the settings in a fixed
 * priority: a regex over the document remarks comes first, then a custom field or the customer
 * order number for the transaction id, or a fixed value for the user id.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.WFMAG.ENUMS;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using DorvaTor.WFMAG.MODEL.POLA;
using System;
using System.Text.RegularExpressions;

namespace DorvaTor.WFMAG.DO_POCZTY_ALLEGRO
{
    public static class WfMagAllegroPoczta
    {
        #region Method

        public static RelatedToAllegroType Get(DokumentWfMag dokument, WfMagAllegroPocztaUstawienia ustawienia)
        {
            // Get passes an empty account id as the fallback, so sellerId ends up empty when no
            // configured source yields a value.
            var result = new RelatedToAllegroType()
            {
                sellerId = GetIdUzytkownika(dokument, ustawienia, string.Empty),
                idTransakcji = GetIdPlatnosci(dokument, ustawienia),
                channel = ustawienia.DomyslnyKanal,
                deliveryMethod = String.Empty,
            };

            return result;
        }

        public static String GetIdPlatnosci(DokumentWfMag paczka, WfMagAllegroPocztaUstawienia ustawienia)
        {
            var wynik = String.Empty;

            // This branch wins even when the other sources are enabled too. The result is the
            // whole match, not a capture group, so the pattern must match only the id itself.
            if (ustawienia.IdAktuZakupowegoZUwag == true && !String.IsNullOrWhiteSpace(ustawienia.IdAktuZakupowegoZUwagRegEx) == true)
            {
                var resultMh = Regex.Match(paczka.Uwagi, ustawienia.IdAktuZakupowegoZUwagRegEx);

                if (resultMh.Success)
                {
                    wynik = resultMh.Value;
                }
                else
                {
                    wynik = String.Empty;
                }
            }
            else if (ustawienia.IdAktuZakupowegoZPolaWlasnego == true)
            {
                var pole = PolaDodatkoweWfMag.GetPole(paczka.Zrodlo, ustawienia.IdAktuZakupowegoZPolaWlasnegoPola);

                // When the configured field name does not resolve (Brak), the result stays empty.
                if (pole != PoleDodatkoweWfMag.Brak)
                {
                    wynik = paczka.PolaDodatkowe.GetZawartosc(pole);
                }
            }
            else if (ustawienia.IdAktuZakupowegoZNumeruZamowieniaKlienta == true)
            {
                // Used only when neither the regex source nor the custom field source is enabled.
                wynik = paczka.NumerTransakcji;
            }

            return wynik;
        }

        public static String GetIdUzytkownika(DokumentWfMag paczka, WfMagAllegroPocztaUstawienia ustawienia, String idUzytkownikaZKonta)
        {
            var wynik = String.Empty;

            if (ustawienia.IdUzytkownikaZUwag == true && !String.IsNullOrWhiteSpace(ustawienia.IdUzytkownikaZUwagRegEx) == true)
            {
                var resultMh = Regex.Match(paczka.Uwagi, ustawienia.IdUzytkownikaZUwagRegEx);

                if (resultMh.Success)
                {
                    wynik = resultMh.Value;
                }
                else
                {
                    wynik = String.Empty;
                }
            }
            else if (ustawienia.IdUzytkownikaStale == true)
            {
                wynik = ustawienia.IdUzytkownikaStaleWartosc;
            }

            // An empty or whitespace result from any branch falls back to the account id. For
            // example, if the regex finds no match, the method returns idUzytkownikaZKonta.
            if (string.IsNullOrWhiteSpace(wynik) == true)
            {
                wynik = idUzytkownikaZKonta;
            }

            return wynik;
        }

        #endregion
    }
}
