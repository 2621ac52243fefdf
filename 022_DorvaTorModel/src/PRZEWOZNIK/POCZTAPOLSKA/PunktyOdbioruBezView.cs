/*
 * Resolves one post-office pickup point through the injected IPocztaWyszukiwaniePlacowek. It can
 * search by numeric id, by name and postal code with a street fallback, or by name and postal code
 * alone. Every overload either returns exactly one match or throws KomunikatException, whose
 * message says whether nothing or several points were found. Only the second overload tries to
 * narrow several hits, handing them to a new WyszukiwaniePlacowki.
 */
using DorvaTor.Model.HISTORIA;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class PunktyOdbioruBezView : IPunktyOdbioruV2
    {
        private IPocztaWyszukiwaniePlacowek _placowki;

        public PunktyOdbioruBezView(IPocztaWyszukiwaniePlacowek placowki)
        {
            this._placowki = placowki;
        }

        /// <summary>
        /// A null or empty result throws, and so does a result with more than one entry. For
        /// example, id 57 returning two points gives a message with count 2 and id 57.
        /// </summary>
        public PlacowkaOdbioruPrzesylkiPoczty WybierzPlacowke(int idPunktu)
        {
            var placowkiOdbioru = _placowki.WyszukajPlacowkePoczty(idPunktu);
            if (placowkiOdbioru == null || !placowkiOdbioru.Any())
                throw new KomunikatException("Nie znaleziono punktu odbioru poczty o identyfikatorze: " + idPunktu);
            if (placowkiOdbioru.Count > 1)
                throw new KomunikatException(string.Format("Znaleziono '{0}' punkty odbioru poczty o identyfikatorze: {1}", placowkiOdbioru.Count, idPunktu));

            return placowkiOdbioru[0];
        }

        public PlacowkaOdbioruPrzesylkiPoczty WybierzPlacowke(string nazwa, string kodPocztowy, string ulicaDomLokal, string podpowiedz)
        {
            // Searches by postal code and name. One hit is returned directly, several go to street
            // narrowing, and none throws.
            var wyszukane = _placowki.WyszukajPlacowkePoczty(kodPocztowy, nazwa, null);
            if (wyszukane.Count == 1)
                return wyszukane.First();
            else if (wyszukane.Count > 1)
            {
                var wyszukiwacz = new WyszukiwaniePlacowki();
                // Narrowing returns null unless exactly one candidate matches the street text, so
                // ambiguity still ends in the exception below.
                var zawezoneDoUlicy = wyszukiwacz.ZawezPoUlicy(wyszukane, ulicaDomLokal);
                if (zawezoneDoUlicy != null)
                    return zawezoneDoUlicy;

                throw new KomunikatException(
                    string.Format(
                        "Znaleziono wiele placówek ({0}) z nazwą '{1}' i kodem '{2}' i nie udało się zawęzić wyniku po ulicy '{3}'",
                        wyszukane.Count, nazwa, kodPocztowy, ulicaDomLokal));
            }
            else
                throw new KomunikatException("Nie znaleziono placówki poczty z nazwą " + nazwa + " i kodem pocztowym: " + kodPocztowy);
        }

        public PlacowkaOdbioruPrzesylkiPoczty WybierzPlacowke(string nazwa, string kodPocztowy, string adresOryginalny)
        {
            // Any count other than one throws; there is no narrowing step here.
            var placowkiOdbioru = _placowki.WyszukajPlacowkePoczty(0, nazwa, kodPocztowy, null, null, null);
            if (placowkiOdbioru.Count == 1)
                return placowkiOdbioru[0];

            if (placowkiOdbioru.Count > 1)
                throw new KomunikatException(string.Format("Znaleziono {0} placówki poczty z nazwą {1} i kodem pocztowym: {2}", placowkiOdbioru.Count, nazwa, kodPocztowy));

            throw new KomunikatException("Nie znaleziono placówki poczty z nazwą " + nazwa + " i kodem pocztowym: " + kodPocztowy);
        }
    }
}
