/*
 * Looks up a carrier (nośnik) by barcode through IHistoriaNosniki and either returns the ids of
 * the documents assigned to it or, after the user confirms, removes its assignments. Both barcode
 * paths treat no match or several matches as a failure. They report it through the message service
 * and return an empty list or false, so the caller gets no exception for these cases. Clearing by
 * carrier id first builds a summary of assigned documents and the total quantity of goods. It then
 * asks a Yes/No question and calls UsunPrzypisaniaNosnika only on Yes.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.NOSNIKI;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;

namespace DorvaTor.Model.MAGAZYN
{
    public class ObslugaDokumentowNosnika : IObslugaDokumentowNosnika
    {
        private IHistoriaNosniki _bazaNosnikow;
        private IMessageBoxService _messageService;
        public ObslugaDokumentowNosnika(IHistoriaNosniki bazaNosnikow, IMessageBoxService messageService)
        {
            _bazaNosnikow = bazaNosnikow;
            _messageService = messageService;
        }
        /// <summary>
        /// Source document ids arrive as strings and each goes through Convert.ToInt32, so a
        /// non-numeric id throws FormatException. Repeats collapse, so "7","7","9" gives [7, 9]. An
        /// empty result means a message has already been shown.
        /// </summary>
        public List<int> PobierzIdDokumentow(string kodKreskowyNosnika)
        {
            return PobierzDokumenty(kodKreskowyNosnika)
                .Select(x => Convert.ToInt32(x))
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Returns IdDokumentuZrodla of every document on the single matching carrier, duplicates
        /// kept. Each failure case shows a message and returns a new empty list, not null.
        /// </summary>
        private List<string> PobierzDokumenty(string kodKreskowyNosnika)
        {
            var nosniki = _bazaNosnikow.ZnajdzNosnikPoKodzie(kodKreskowyNosnika);
            if(nosniki == null || nosniki.Any() == false)
            {
                _messageService.Show($"Nie znaleziononośnika o kodzie kreskowym: '{kodKreskowyNosnika}'", "Nośniki", MessageBoxButton.OK, MessageBoxImage.Hand);
                return new List<string>();
            }
            // Several carriers sharing one barcode count as an error; the method does not pick one
            // of them.
            if(nosniki.Count > 1)
            {
                _messageService.Show($"Znaleziono {nosniki.Count} nośniki o podanym kodzie kreskowym: '{kodKreskowyNosnika}'", "Nośniki", MessageBoxButton.OK, MessageBoxImage.Hand);
                return new List<string>();
            }
            var nosnik = nosniki.FirstOrDefault();
            var dokumenty = _bazaNosnikow.PobierzDokumentyZNosnika(nosnik.IdNosnika);
            if(dokumenty == null || dokumenty.Any() == false)
            {
                _messageService.Show($"Do nośnika {nosnik.Nazwa} nie ma przypisanych żadnych dokumentów", "Nośniki", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return new List<string>();
            }
            return dokumenty
                .Select(x => x.IdDokumentuZrodla)
                .ToList();
        }

        /// <summary>
        /// Applies the same one-match rule as PobierzDokumenty but reports under the Czyszczenie
        /// caption and returns false. With exactly one match it hands the carrier id to
        /// UruchomCzyszczenieNosnika.
        /// </summary>
        public bool UruchomCzyszczenie(string kodKreskowyNosnika, int idUzytkownika)
        {
            var nosniki = _bazaNosnikow.ZnajdzNosnikPoKodzie(kodKreskowyNosnika);
            // This check catches both a null and an empty result.
            if (nosniki == null || nosniki.Any() == false)
            {
                _messageService.Show($"Nie znaleziono nośnika o podanym kodzie kreskowym: '{kodKreskowyNosnika}'", "Czyszczenie", MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
            if (nosniki.Count > 1)
            {
                _messageService.Show($"Znaleziono kilka nośników ({nosniki.Count}) z podanym kodem kreskowym: '{kodKreskowyNosnika}'", "Czyszczenie", MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
            var nosnik = nosniki.First();
            return UruchomCzyszczenieNosnika(nosnik.IdNosnika, idUzytkownika);
        }

        /// <summary>
        /// Returns true only after the user answers Yes and the assignments are removed. Any other
        /// answer returns false and leaves the data untouched.
        /// </summary>
        public bool UruchomCzyszczenieNosnika(int idNosnika, int idUzytkownika)
        {
            var nosnikWyczyszczenie = _bazaNosnikow.PobierzNosnikDoWyczyszczenia(idNosnika);
            StringBuilder komunikat = new StringBuilder();
            komunikat.AppendLine($"Chcesz wyczyścić stan nośnika {nosnikWyczyszczenie.Nosnik.Nazwa}.");
            if(nosnikWyczyszczenie.IdPrzypisanychDokumentow.Any())
            {
                komunikat.AppendLine("Przypisane dokumenty:");
                foreach (var id in nosnikWyczyszczenie.IdPrzypisanychDokumentow)
                {
                    // An assigned id with no matching entry in Dokumenty still gets a line, filled
                    // from DaneDokumentu.GetBrakDanych(id).
                    var dokument = nosnikWyczyszczenie.Dokumenty.FirstOrDefault(x => x.Id == id);
                    if(dokument == null)
                    {
                        dokument = DaneDokumentu.GetBrakDanych(id);
                    }
                    komunikat.AppendLine($"{dokument.NumerDokumentuZrodla} {dokument.IdDokumentuZrodla}");
                }
            }
            else
            {
                komunikat.AppendLine("Brak przypisanych dokumentów.");
            }
            if(nosnikWyczyszczenie.Towary.Any())
            {
                // Reports the summed quantity across goods rows, not the number of rows: rows of 2
                // and 3 show 5.
                var ilosc = nosnikWyczyszczenie.Towary.Sum(x => x.Ilosc);
                komunikat.AppendLine($"Przypisanych towarów: {ilosc}");
            }
            else
            {
                komunikat.AppendLine("Brak przypisanych towarów.");
            }
            komunikat.AppendLine("Czy usunąć przypisania?");
            // No is passed as the default result, so accepting the default answer does not remove
            // anything.
            var wynik = _messageService.Show(komunikat.ToString(), "Czyszczenie", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);
            if (wynik != MessageBoxResult.Yes)
            {
                return false;
            }
            _bazaNosnikow.UsunPrzypisaniaNosnika(idNosnika, idUzytkownika);
            return true;
        }
    }
    
}
