/*
 * Resolves a post-office pickup point through an IPocztaWyszukiwaniePlacowek search instead of a
 * preloaded list. A point can be found by numeric id, given directly or cut out of free text with
 * a regular expression. It can also be found by name and postal code, given directly or pulled out
 * of text by four regular expressions. One match is returned as is. With several, the id path
 * needs a window service and otherwise throws, while the name path first tries an exact street
 * match. Remaining ties go to a modal choice dialog.
 */
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA
{
    public class PunktyOdbioruZBazy : IPunktyOdbioruV2
    {
        /// <summary>
        /// The search source queried on every call; no results are cached.
        /// </summary>
        private IPocztaWyszukiwaniePlacowek _punkty;
        private IMessageBoxService _messageService;
        /// <summary>
        /// Null when built with the one-argument constructor. The id lookup checks it and throws on
        /// several matches instead of opening the dialog.
        /// </summary>
        private IWindowService _windowService;

        /// <summary>
        /// Without a window service: several matching offices end in an exception instead of a
        /// choice (the converters that run without windows).
        /// </summary>
        public PunktyOdbioruZBazy(IPocztaWyszukiwaniePlacowek punkty) : this(punkty, null, null)
        {
        }

        public PunktyOdbioruZBazy(IPocztaWyszukiwaniePlacowek punkty, IWindowService windowService, IMessageBoxService messageService)
        {
            _punkty = punkty;
            _windowService = windowService;
            _messageService = messageService;
        }

        /// <summary>
        /// No match returns null instead of throwing, unlike the name-and-code lookup, so callers
        /// must check the result.
        /// </summary>
        public PlacowkaOdbioruPrzesylkiPoczty WybierzPlacowke(int idPunktu)
        {
            List<PlacowkaOdbioruPrzesylkiPoczty> lista = _punkty.WyszukajPlacowkePoczty(idPunktu);
            if (lista == null || !lista.Any())
                return null;

            if(lista.Count == 1)
                return lista.FirstOrDefault();

            //jeśli mamy więcej niż jedną lokację możliwą
            if (_windowService == null)
                throw new Exception($"Znaleziono {lista.Count} placówki o id: {idPunktu}");

            return WyborPrzezUzytkownika($"Wybierz placówkę dla id: {idPunktu}", lista);
        }

        public PlacowkaOdbioruPrzesylkiPoczty WybierzPlacowke(string tekst, string regexDoId)
        {
            if (string.IsNullOrWhiteSpace(regexDoId))
                throw new KomunikatException("Wyrażenie regularne do uzyskania identyfikatora punktu odbioru jest puste");

            // m.Value is the whole match, not a capture group. Text "Punkt 12345" with regex "\d+"
            // gives "12345", which parses to 12345 and is looked up by id.
            Match m = Regex.Match(tekst, regexDoId);
            if (m.Success)
            {
                var strId = m.Value;
                Int32 idPunktu = 0;
                if (Int32.TryParse(strId.Trim(), out idPunktu))
                {
                    return WybierzPlacowke(idPunktu);
                }
                else
                {
                    // The regex matched, but the matched text is not an integer once trimmed, for
                    // example "12a".
                    throw new KomunikatException($"Wartość identyfikatora punkt odbioru Poczty Polskiej nie jest liczbą ({strId})");
                }
            }
            // No regex match means no point was found, and null is returned without an error.
            return null;
        }

        public PlacowkaOdbioruPrzesylkiPoczty WybierzPlacowkeOdbioru(string tresc, string regexNazwa, string regexAdres, string regexKod, string regexMiasto, string numerDokumentu)
        {
            // Each value is the first match of its regex, or an empty string when there is none.
            string nazwa = Regex.Match(tresc, regexNazwa).Value;
            string adres = Regex.Match(tresc, regexAdres).Value;
            string kod = Regex.Match(tresc, regexKod).Value;
            string miasto = Regex.Match(tresc, regexMiasto).Value;
            // Only name and postal code are required for the search. Address and city may be
            // empty; they only feed the tie-break and the hint text.
            if (string.IsNullOrWhiteSpace(nazwa) || string.IsNullOrWhiteSpace(kod))
            {
                throw new KomunikatException($"Aby wyszukać placówki musi być odczytana nazwa ({nazwa}), kod pocztowy ({kod}) - sprawdź czy wpisana wartość jest poprawna.");
            }
            // The hint shown in the choice dialog lists the parsed name, address, postal code and
            // city on separate lines.
            string podpowiedzi = nazwa + Environment.NewLine + adres + Environment.NewLine + kod + Environment.NewLine + miasto;
            return WybierzPlacowke(nazwa, kod, adres, podpowiedzi);
        }

        /// <summary>
        /// Searches by postal code and name. A tie is settled by a unique exact street-number match
        /// before falling back to the user's choice, and no match throws.
        /// </summary>
        public PlacowkaOdbioruPrzesylkiPoczty WybierzPlacowke(string nazwa, string kodPocztowy, string ulicaDomLokal, string podpowiedzi)
        {
            List<PlacowkaOdbioruPrzesylkiPoczty> listaZnalezionychPlacowek = _punkty.WyszukajPlacowkePoczty(kodPocztowy, nazwa, null);
            if (listaZnalezionychPlacowek.Count == 1)
            {
                return listaZnalezionychPlacowek[0];
            }
            else if (listaZnalezionychPlacowek.Count > 1)
            {
                //Sprawdźmy czy nie jest jakimś cudem dokładne dopasowanie na samym adresie
                if (!string.IsNullOrEmpty(ulicaDomLokal))
                {
                    // The comparison is exact and case-sensitive. It only settles the tie when
                    // exactly one office has that address; with zero or several, the dialog is
                    // shown.
                    List<PlacowkaOdbioruPrzesylkiPoczty> listaPozytywnie = listaZnalezionychPlacowek.Where(x => x.UlicaDomLokal == ulicaDomLokal).ToList();
                    if (listaPozytywnie.Count == 1)
                    {
                        return listaPozytywnie[0];
                    }
                }
                //Jeśli dochodzimy tu to znaczy, że mamy więcej niż 1 placówkę i nie ma idealnego dopasowania adresu, dlatego użytkownik będzie musiał wybrać
                return WyborPrzezUzytkownika(podpowiedzi, listaZnalezionychPlacowek);
            }

            throw new KomunikatException("Nie znaleizono placówki poczty z nazwą " + nazwa + " i kodem pocztowym: " + kodPocztowy);
        }

        /// <summary>
        /// Shows the offices' descriptions in a modal dialog and maps the chosen text back by Opis,
        /// taking the first office with that description. Cancelling throws KomunikatException.
        /// </summary>
        private PlacowkaOdbioruPrzesylkiPoczty WyborPrzezUzytkownika(string podpowiedzi, List<PlacowkaOdbioruPrzesylkiPoczty> listaZnalezionychPlacowek)
        {
            var vm = new WybierzWartoscViewModel(
                    podpowiedz: podpowiedzi,
                    listaWartosci: listaZnalezionychPlacowek.Select(x => x.Opis).ToList()
                 );
            var w = new WybierzWartoscView(vm);
            w.ShowDialog();
            if (vm.CzyWybrana)
            {
                return listaZnalezionychPlacowek.FirstOrDefault(x => x.Opis == vm.WybranaWartosc);
            }
            throw new KomunikatException("Anulowano wybór punktu odbioru - przetwarzanie zaniechane");
        }
    }
}
