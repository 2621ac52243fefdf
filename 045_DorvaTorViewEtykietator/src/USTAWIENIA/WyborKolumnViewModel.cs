/*
 * Builds a checklist of columns for display and checks those whose names appear in the saved
 * selection. Saved names with no matching DataColumn are reported in a message, then appended as
 * checked entries marked unavailable. PrzedZapisem refuses to save while any unavailable entry is
 * still checked. Otherwise it replaces WybraneKolumny with the checked column names in sorted
 * order. Until a successful PrzedZapisem, WybraneKolumny is the list passed to the constructor.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;

namespace DorvaTor.View.Etykietator.USTAWIENIA
{
    public class WyborKolumnViewModel : UstawieniaViewModelBase
    {

        ObservableCollection<KolumnaDoWyboru> _wyswietloneKolumny;
        KolumnaDoWyboru _wybranaKolumna;
        /// <summary>
        /// Starts as the caller's list reference; the constructor never modifies it, and
        /// PrzedZapisem swaps in a new list.
        /// </summary>
        List<string> _wybraneKolumny;
        readonly IMessageBoxService _messageService;

        public WyborKolumnViewModel(List<DataColumn> wszystkieKolumny, List<string> wybraneKolumny, IMessageBoxService messageService)
        {
            _wybraneKolumny = wybraneKolumny;
            _messageService = messageService;
             // GetRange over the full count makes a shallow copy, so removing matched names below
             // leaves the caller's list intact. A null wybraneKolumny throws here.
             List<string> niedopasowaneKolumny = wybraneKolumny.GetRange(0, wybraneKolumny.Count);

            WyswietloneKolumny = new ObservableCollection<KolumnaDoWyboru>();
            foreach (DataColumn kolumna   in wszystkieKolumny)
            {
                var k = new KolumnaDoWyboru()
                {
                    Kolumna = kolumna   ,
                    Nazwa = kolumna.ColumnName,
                    TypDanych = kolumna.DataType.Name
                };
                // Matching is exact and case-sensitive, and Remove drops only the first
                // occurrence. Example: a saved list ["A","A"] with one column A checks A once and
                // leaves one "A" as unmatched.
                if (niedopasowaneKolumny.Contains(kolumna.ColumnName))
                {
                    k.CzyWybrana = true;
                    niedopasowaneKolumny.Remove(kolumna.ColumnName);
                }
                WyswietloneKolumny.Add(k);
            }

            // Whatever is left was never matched to any available column.
            if (niedopasowaneKolumny.Any())
            {
                var zlaczone = Laczenie.ZlaczStringi(niedopasowaneKolumny, Environment.NewLine);
                _messageService.Show($"Część z zapisanych kolumn nie jest dostępna w zbiorze dostępnych kolumn:{Environment.NewLine}{zlaczone}", "Wyświetlanie", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                foreach (string nazwaKolumny in niedopasowaneKolumny)
                {
                    // These entries have no Kolumna; they are checked, so the user must uncheck
                    // them before saving.
                    var k = new KolumnaDoWyboru()
                    {
                        CzyWybrana = true,
                        CzyNiedostepna = true,
                        Nazwa = nazwaKolumny,
                        TypDanych = "nieznany"
                    };
                    WyswietloneKolumny.Add(k);
                }
            }

        }
        public ObservableCollection<KolumnaDoWyboru> WyswietloneKolumny
        {
            get { return _wyswietloneKolumny; }
            set
            {
                if (object.Equals(_wyswietloneKolumny, value)) return;
                _wyswietloneKolumny = value;
                RaisePropertyChanged(() => WyswietloneKolumny);
            }
        }
        /// <summary>
        /// Only stored and announced here; nothing in this class reads it.
        /// </summary>
        public KolumnaDoWyboru WybranaKolumna
        {
            get { return _wybranaKolumna; }
            set
            {
                if (object.Equals(_wybranaKolumna, value)) return;
                _wybranaKolumna = value;
                RaisePropertyChanged(() => WybranaKolumna);
            }
        }
        public override bool PrzedZapisem   ()
        {
            // Besides stopping the save, this keeps the next line from reading Kolumna on
            // unavailable entries, which have none; unchecked ones are filtered out by Where.
            if (WyswietloneKolumny.Any(x=> x.CzyNiedostepna && x.CzyWybrana))
            {
                _messageService.Show("Wybrane są jeszcze kolumny, które nie są już dostęne na w pobieranych danych!", "Weryfikacja", MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
            // Sorted with the default string comparer. Example: checked "Waga" and "Adres" give
            // ["Adres","Waga"]. Being a new list, it always passes the setter's equality check.
            WybraneKolumny = WyswietloneKolumny.Where(x => x.CzyWybrana).Select(x => x.Kolumna.ColumnName).OrderBy(x => x).ToList();
            return true;
        }


        public List<string> WybraneKolumny
        {
            get
            {
                return _wybraneKolumny;
            }

            set
            {
                // Lists compare by reference here, so only a different list instance raises the
                // notification.
                if (Object.Equals(_wybraneKolumny, value)) return;
                _wybraneKolumny = value;
                RaisePropertyChanged(() => WybraneKolumny);
            }
        }
    }
}
