/*
 * Collects a document's shipment states that are not yet processed and, through a series of
 * message boxes, lets the user confirm before their history records are loaded. The flow goes from
 * the document's source data to the source states in Historia, then filters and splits them. It
 * asks up to two Yes/No questions and finally fetches history records by shipment id. Every early
 * stop or refusal returns a new empty list rather than null.
 */
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.HISTORIA
{
    public class NieprzetworzoneNadania
    {

        private IMessageBoxService _messageService;
        private Historia _historia;

        public NieprzetworzoneNadania(IMessageBoxService messageService, Historia historia)
        {
            _messageService = messageService;
            _historia = historia;
        }

        /// <summary>
        /// A null document counts as not processable instead of throwing.
        /// </summary>
        public static bool CzyMozliwePrzetworzenie(DokumentBase dokument)
        {
            if (dokument == null)
                return false;
            return dokument.CzySaNieprzetworzoneListy;
        }

        public List<RekordHistorii> PobierzListyDoPrzetworzenia(DokumentBase dokument)
        {

            var zrodlo = dokument.GetDaneZrodla();

            var stany = _historia.GetStanyZrodla(new List<string> { zrodlo.Id }, zrodlo.Rodzaj, zrodlo.NazwaBazy);
            // Keeps only NadanyList states that are not processed and have a shipment attached, so
            // the later x.Nadanie accesses cannot hit null.
            var stanyNaPrzesylce = stany.Where(x => x.Typ == TypStanuRekorduZrodlowego.NadanyList && !x.CzyPrzetworzony && x.Nadanie != null)
                .ToList();


            if (!stanyNaPrzesylce.Any())
            {
                _messageService.Show("Nie znaleziono nadań, które nie zostały przetworzone.", "Przetwarzanie", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                return new List<RekordHistorii>();
            }

            // States whose shipment status symbol equals Zarejestrowana are split off. If every
            // remaining state is one of them, nothing is left to process and the user is told to
            // stop.
            var listyZNumeremList = stanyNaPrzesylce.Where(x => x.Nadanie.Status.SymbolStatusu == StatusAplikacji.Zarejestrowana.ToString()).ToList();
            if(listyZNumeremList.Count == stanyNaPrzesylce.Count)
            {
                _messageService.Show($"Nie ma dla tego dokumentu listów nie przetworzonych z przypisanyn numerem.", "Przetwarzanie", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
                return new List<RekordHistorii>();
            }

            // With 5 unprocessed states of which 2 are Zarejestrowana, the user is asked about the
            // 2. On Yes they are removed, and the next question offers the other 3.
            if (listyZNumeremList.Any())
            {
                if(_messageService.Show($"Istnieją listy ({listyZNumeremList.Count}) bez przypisanego numeru listu. Czy chcesz kontynuować proces dla listów z nadanym numerem?", "Przetwarzanie", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) != System.Windows.MessageBoxResult.Yes)
                {
                    return new List<RekordHistorii>();
                }
                foreach (var pp in listyZNumeremList)
                {
                    stanyNaPrzesylce.Remove(pp);
                }
             }


            if (_messageService.Show($"Znaleziono {stanyNaPrzesylce.Count} nadań, które nie były przetworzone. Czy przetworzyć je teraz?", "Przetwarzanie", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) != System.Windows.MessageBoxResult.Yes)
            {
                return new List<RekordHistorii>();
            }

            var listyIds = stanyNaPrzesylce.Select(x => x.Nadanie.Id).ToList();
            return _historia.GetRekordyHistoryczne(listyIds);
        }

        public static bool CzyListBezNumeru(DaneNadania nadanie)
        {
            return nadanie.Status.SymbolStatusu == StatusAplikacji.Zarejestrowana.ToString();
        }
    }
}
