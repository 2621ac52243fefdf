/*
 * Backs a panel for two kinds of payment records. The first kind is rows read from an .xlsx file
 * through a chosen import template. Each row is wrapped as a pending entry and passed to
 * RozliczaniePobrania.Rozlicz, which sets its Stan and Komunikat. The second kind is payments
 * already saved in the injected history store: they are queried by an optional date range and
 * deleted one at a time or in bulk. The same _historia instance serves querying, deleting,
 * settling and the manual-entry dialog. The template list is built in the constructor and rebuilt
 * only after the template window reports a save.
 */
using DevExpress.Xpf.CodeView;
using DevExpress.Xpf.Core;
using Microsoft.Win32;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.POBRANIA;
using DorvaTor.Model.POBRANIA.ENUMS;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.POBRANIA.VIEW;
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.POBRANIA.VIEWMODEL
{
    /// <summary>
    /// Each command property returns a new RelayCommand on every read. Property setters raise
    /// PropertyChanged with command names so that bound controls read the command again and
    /// re-evaluate its CanExecute.
    /// </summary>
    public class PobraniaViewModel : PanelBaseViewModel
    {
        /// <summary>
        /// Settings store, used both for the initial template load and for reloading templates
        /// after the management window closes.
        /// </summary>
        IBazaUstawien _bazaustawien = null;
        /// <summary>
        /// History store of payments, shared by querying, single and bulk deletion, settlement, and
        /// the manual-entry dialog.
        /// </summary>
        IHistoriaRozliczeniaPobran _historia = null;
        IMessageBoxService _messageService = null;
        IWindowService _windowService = null;
        /// <summary>
        /// Last template container read from settings; its Szablony follow the default template in
        /// DostepneUstawieniaImportu.
        /// </summary>
        UstawieniaImportuWplatContainer _szablonyImportuPliku = null;

        public PobraniaViewModel(IHistoriaRozliczeniaPobran historia, FiltryAplikacji filtry, IMessageBoxService messageService, IWindowService windowService, IBazaUstawien bazaustawien)
        {
            WyswietloneWplatyZPliku = new ObservableCollection<WplataPobraniaDoRozliczenia>();
            WyswietloneZapisaneWplaty = new ObservableCollection<WplataPobraniaDoWyswietlenia>();
            DostepneUstawieniaImportu = new ObservableCollection<UstawieniaImportuWplat>();
            
            Filtry = filtry;
            _historia = historia;
            _messageService = messageService;
            _windowService = windowService;
            _bazaustawien = bazaustawien;
            // The templates must be read here, before the list below is filled, because the list
            // is built from their Szablony.
            _szablonyImportuPliku = _bazaustawien.PobierzUstawienieAktualnegoProfilu< UstawieniaImportuWplatContainer>(RodzajUstawienia.PobraniaSzablonyImportuPlikuWplat);
            // The default template is always placed first and selected, so an import has a
            // template before the user picks one.
            var szablonDomyslny = UstawieniaImportuWplat.GetDomyslne();
            DostepneUstawieniaImportu.Add(szablonDomyslny);
            DostepneUstawieniaImportu.AddRange(_szablonyImportuPliku.Szablony);
            WybraneUstawieniaImportu = szablonDomyslny;

            // Initial range: the lower bound is on and set a week back, the upper bound is off.
            // With today the 10th, the first query covers the 3rd onward with no end.
            CzyDataWplatyOd = true;
            DataWplatyOd = DateTime.Today.AddDays(-7);
            CzyDataWplatyDo = false;
            DataWplatyDo = DateTime.Today;
            // Starts as an empty collection, so the Any() check in bulk deletion works before the
            // view binds a selection to it.
            WybraneZapisaneWplaty = new ObservableCollection<WplataPobraniaDoWyswietlenia>();
        }

        FiltryAplikacji filtry;
        /// <summary>
        /// Hides the base class member with new, so code typed as the base class reads the base
        /// property, not this one. Notification fires only when the reference actually changes.
        /// </summary>
        public new FiltryAplikacji Filtry
        {
            get
            {
                return filtry;
            }
            set
            {
                if (object.Equals(this.filtry, value))
                {
                    return;
                }
                this.filtry = value;
                this.OnPropertyChanged(nameof(this.Filtry));
            }
        }

        ObservableCollection<WplataPobraniaDoRozliczenia> wyswietloneWplatyZPliku;
        public ObservableCollection<WplataPobraniaDoRozliczenia> WyswietloneWplatyZPliku
        {
            get
            {
                return wyswietloneWplatyZPliku;
            }
            set
            {
                if (object.Equals(this.wyswietloneWplatyZPliku, value))
                {
                    return;
                }
                this.wyswietloneWplatyZPliku = value;
                // Notifying the two command names makes bindings fetch fresh commands, which
                // re-queries CanExecute after a new import replaces the list.
                this.OnPropertyChanged(nameof(this.OtworzPlikZWplatami));
                this.OnPropertyChanged(nameof(this.ZarejestrujWszystkieWplaty));
                this.OnPropertyChanged(nameof(this.WyswietloneWplatyZPliku));
            }
        }

        WplataPobraniaDoRozliczenia wybranaWplataZPliku;
        public WplataPobraniaDoRozliczenia WybranaWplataZPliku
        {
            get
            {
                return wybranaWplataZPliku;
            }
            set
            {
                if (object.Equals(this.wybranaWplataZPliku, value))
                {
                    return;
                }
                this.wybranaWplataZPliku = value;
                // Selecting a file row refreshes the single-registration command, whose CanExecute
                // needs a non-null selection.
                this.OnPropertyChanged(nameof(this.ZarejestrujWybranaWplate));
                this.OnPropertyChanged(nameof(this.WybranaWplataZPliku));
            }
        }

        ObservableCollection<WplataPobraniaDoWyswietlenia> wyswietloneZapisaneWplaty;
        public ObservableCollection<WplataPobraniaDoWyswietlenia> WyswietloneZapisaneWplaty
        {
            get
            {
                return wyswietloneZapisaneWplaty;
            }
            set
            {
                if (object.Equals(this.wyswietloneZapisaneWplaty, value))
                {
                    return;
                }
                this.wyswietloneZapisaneWplaty = value;
                // Replacing the saved-payment list also refreshes the single-delete command.
                this.OnPropertyChanged(nameof(this.UsunZapisanaWplate));
                this.OnPropertyChanged(nameof(this.WyswietloneZapisaneWplaty));
            }
        }

        WplataPobraniaDoWyswietlenia wybranaZapisanaWplata;
        public WplataPobraniaDoWyswietlenia WybranaZapisanaWplata
        {
            get
            {
                return wybranaZapisanaWplata;
            }
            set
            {
                if (object.Equals(this.wybranaZapisanaWplata, value))
                {
                    return;
                }
                this.wybranaZapisanaWplata = value;
                this.OnPropertyChanged(nameof(this.UsunZapisanaWplate));
                this.OnPropertyChanged(nameof(this.WybranaZapisanaWplata));
            }
        }

        ObservableCollection<WplataPobraniaDoWyswietlenia> wybraneZapisaneWplaty;
        public ObservableCollection<WplataPobraniaDoWyswietlenia> WybraneZapisaneWplaty
        {
            get
            {
                return wybraneZapisaneWplaty;
            }
            set
            {
                if (object.Equals(this.wybraneZapisaneWplaty, value))
                {
                    return;
                }
                this.wybraneZapisaneWplaty = value;
                // Refreshes the bulk-delete command when the selection collection object is
                // replaced. Adding or removing items in place does not pass through this setter.
                this.OnPropertyChanged(nameof(this.UsunZarejestrowaneWplaty));
                this.OnPropertyChanged(nameof(this.WybraneZapisaneWplaty));
            }
        }

        DateTime dataWplatyOd;
        public DateTime DataWplatyOd
        {
            get
            {
                return dataWplatyOd;
            }
            set
            {
                if (DateTime.Equals(this.dataWplatyOd, value))
                {
                    return;
                }
                this.dataWplatyOd = value;
                // Changing a date only refreshes the command. The displayed list is not reloaded
                // until the user runs WyswietlZarejestrowaneWplaty.
                this.OnPropertyChanged(nameof(this.WyswietlZarejestrowaneWplaty));
                this.OnPropertyChanged(nameof(this.DataWplatyOd));
            }
        }

        bool czyDataWplatyOd;
        public bool CzyDataWplatyOd
        {
            get
            {
                return czyDataWplatyOd;
            }
            set
            {
                if (this.czyDataWplatyOd == value)
                {
                    return;
                }
                this.czyDataWplatyOd = value;
                // Turning the lower bound on or off has an effect only at the next query, where it
                // decides between DataWplatyOd and DateTime.MinValue.
                this.OnPropertyChanged(nameof(this.WyswietlZarejestrowaneWplaty));
                this.OnPropertyChanged(nameof(this.CzyDataWplatyOd));
            }
        }

        DateTime dataWplatyDo;
        public DateTime DataWplatyDo
        {
            get
            {
                return dataWplatyDo;
            }
            set
            {
                if (DateTime.Equals(this.dataWplatyDo, value))
                {
                    return;
                }
                this.dataWplatyDo = value;
                this.OnPropertyChanged(nameof(this.WyswietlZarejestrowaneWplaty));
                this.OnPropertyChanged(nameof(this.DataWplatyDo));
            }
        }

        bool czyDataWplatyDo;
        public bool CzyDataWplatyDo
        {
            get
            {
                return czyDataWplatyDo;
            }
            set
            {
                if (this.czyDataWplatyDo == value)
                {
                    return;
                }
                this.czyDataWplatyDo = value;
                this.OnPropertyChanged(nameof(this.WyswietlZarejestrowaneWplaty));
                this.OnPropertyChanged(nameof(this.CzyDataWplatyDo));
            }
        }       

        ObservableCollection<UstawieniaImportuWplat> dostepneUstawieniaImportu;
        public ObservableCollection<UstawieniaImportuWplat> DostepneUstawieniaImportu
        {
            get
            {
                return dostepneUstawieniaImportu;
            }
            set
            {
                if (object.Equals(this.dostepneUstawieniaImportu, value))
                {
                    return;
                }
                this.dostepneUstawieniaImportu = value;
                this.OnPropertyChanged(nameof(this.ZarzadzajSzablonami));
                this.OnPropertyChanged(nameof(this.DostepneUstawieniaImportu));
            }
        }

        UstawieniaImportuWplat wybraneUstawieniaImportu;
        public UstawieniaImportuWplat WybraneUstawieniaImportu
        {
            get
            {
                return wybraneUstawieniaImportu;
            }
            set
            {
                if (object.Equals(this.wybraneUstawieniaImportu, value))
                {
                    return;
                }
                this.wybraneUstawieniaImportu = value;
                this.OnPropertyChanged(nameof(this.OtworzPlikZWplatami));
                this.OnPropertyChanged(nameof(this.WybraneUstawieniaImportu));
            }
        }

        #region WyswietlZarejestrowaneWplaty
        public ICommand WyswietlZarejestrowaneWplaty
        {
            get
            {
                return new RelayCommand(() => this.WyswietlZarejestrowaneWplatyExecute(),
                                        () => this.CanWyswietlZarejestrowaneWplatyExecute());
            }
        }

        public bool CanWyswietlZarejestrowaneWplatyExecute()
        {
            return true;
        }

        public void WyswietlZarejestrowaneWplatyExecute()
        {
            // The permission check runs before the history store is queried.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.RozliczeniaPobranPrzegladanieWplat);
            // A bound that is switched off becomes DateTime.MinValue or DateTime.MaxValue, so the
            // range stays open on that side. With both bounds off, the whole history is requested.
            List<WplataPobraniaDoWyswietlenia> wplaty = _historia.PobierzWplatyPobrania(CzyDataWplatyOd ? DataWplatyOd : DateTime.MinValue, CzyDataWplatyDo ? DataWplatyDo : DateTime.MaxValue);

            // Replaces the collection instead of clearing it, which also re-raises notification
            // for the single-delete command.
            this.WyswietloneZapisaneWplaty = wplaty.ToObservableCollection();
        }
        #endregion

        #region UsunZapisanaWplate
        public ICommand UsunZapisanaWplate
        {
            get
            {
                return new RelayCommand(() => this.UsunZapisanaWplateExecute(),
                                        () => this.CanUsunZapisanaWplateExecute());
            }
        }

        public bool CanUsunZapisanaWplateExecute()
        {
            // Execute reads WybranaZapisanaWplata without a null check, so this guard is what
            // keeps it from running with no selection.
            return this.WybranaZapisanaWplata != null;
        }

        public void UsunZapisanaWplateExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.RozliczeniaPobranUsuwanieWplaty);
            // The confirmation shows the amount, the payment date in short format and NumerListu,
            // so the user can identify the exact record before removing it.
            var result = DXMessageBox.Show("Czy na pewno chcesz usunąć wpłatę?" + Environment.NewLine +
                                           $"Kwota: {WybranaZapisanaWplata.KwotaPobraniaNaLiscie}" + Environment.NewLine +
                                           $"Data wpłaty: {WybranaZapisanaWplata.DataWplaty.ToShortDateString()}" + Environment.NewLine +
                                           $"Numer listu: {WybranaZapisanaWplata.NumerListu}", "Usuwanie wpłaty", MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (result == MessageBoxResult.Yes)
            {
                // The logged-in user's id goes to the store along with the payment id.
                bool povodzenie = _historia.UsunWplatePobrania(WybranaZapisanaWplata.Id, AdminPrefs.Instance.GetIdZalogowanego());

                // The row leaves the displayed list only when the store reports success. On
                // failure the list stays as it was.
                if (povodzenie)
                {
                    this.WyswietloneZapisaneWplaty.Remove(this.WybranaZapisanaWplata);
                }
            }
        }
        #endregion

        #region UsunZarejestrowaneWplaty
        public ICommand UsunZarejestrowaneWplaty
        {
            get
            {
                // Always enabled. An empty selection is handled inside Execute with a message
                // instead of by disabling the command.
                return new RelayCommand(() => this.UsunZarejestrowaneWplatyExecute(),
                                        () => true);
            }
        }

        public void UsunZarejestrowaneWplatyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.RozliczeniaPobranZbiorczeUsuwanieWplat);

            // Bulk deletion uses the multi-selection collection, not WybranaZapisanaWplata.
            if (this.WybraneZapisaneWplaty.Any())
            {
                MessageBoxResult result = _messageService.Show($"Czy na pewno chcesz usunąć wpłaty: {this.WybraneZapisaneWplaty.Count}?", "Usuwanie wpłat", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (result == MessageBoxResult.Yes)
                {
                    // Distinct sends each id once even if it appears twice in the selection. Ids
                    // 5, 5, 7 become [5, 7].
                    var listaIdwplat = this.WybraneZapisaneWplaty.Select(x => x.Id).Distinct().ToList();
                    // The displayed list is not updated after this call. The message that follows
                    // asks the user to fetch again to refresh the view.
                    _historia.UsunWplatyPobrania(listaIdwplat, AdminPrefs.Instance.GetIdZalogowanego());
                    _messageService.Show("Zakończono usuwanie wpłat", "Usuwanie wpłat. Pobierz ponownie aby odświeżyć widok", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            else
            {
                _messageService.Show("Zaznacz wpłaty, które mają być usunięte.", "Usuwanie wpłat", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        #endregion

        #region OtworzPlikZWplatami
        public ICommand OtworzPlikZWplatami
        {
            get
            {
                return new RelayCommand(() => this.OtworzPlikZWplatamiExecute(),
                                        () => this.CanOtworzPlikZWplatamiExecute());
            }
        }

        public bool CanOtworzPlikZWplatamiExecute()
        {
            return true;
        }

        public void OtworzPlikZWplatamiExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.RozliczaniaPobranImportPliku);
            // Allows one file at a time and shows only .xlsx files.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.Filter = "Pliki Excel (.xlsx)|*.xlsx"; // Filter files by extension
            openFileDialog.DefaultExt = ".xlsx";

            var result = openFileDialog.ShowDialog();
            // ShowDialog returns a nullable bool. Only true continues, so a cancelled or closed
            // dialog leaves the current rows in place.
            if (result == true)
            {
                // Open document
                string filePath = openFileDialog.FileName;
                var plik = new PlikZWplatamiPobran();
                plik.Otworz(filePath);
                // How columns are read into rows depends on WybraneUstawieniaImportu, so the
                // template must be chosen before opening the file.
                var wiersze = plik.PobierzWiersze(this.WybraneUstawieniaImportu).ToObservableCollection();
                // Assigning a new collection fires the setter notifications once. The Add calls
                // below then update the grid through the ObservableCollection.
                this.WyswietloneWplatyZPliku = new ObservableCollection<WplataPobraniaDoRozliczenia>();
                foreach (var wiersz in wiersze)
                {
                    // Every imported row starts as Oczekujace until settlement sets its real
                    // state.
                    this.WyswietloneWplatyZPliku.Add(new WplataPobraniaDoRozliczenia() { WierszPliku = wiersz, Stan = StanRozliczeniaWplatyPobrania.Oczekujace });
                }
            }
        }
        #endregion

        #region ZarejestrujWszystkieWplaty
        public ICommand ZarejestrujWszystkieWplaty
        {
            get
            {
                return new RelayCommand(() => this.ZarejestrujWszystkieWplatyExecute(),
                                        () => this.CanZarejestrujWszystkieWplatyExecute());
            }
        }

        public bool CanZarejestrujWszystkieWplatyExecute()
        {
            return true;
        }

        public void ZarejestrujWszystkieWplatyExecute()
        {
            // The collection is non-null from the constructor onward, so Any() only separates the
            // empty case, which gets a warning instead.
            if (this.WyswietloneWplatyZPliku.Any())
            {
                // Times the whole batch. The timer is stopped after the summary message call, so
                // the logged duration includes that call.
                Benchmark bench = new Benchmark();
                foreach (var wplata in this.WyswietloneWplatyZPliku)
                {
                    // Every displayed row is passed to settlement, whatever its current Stan.
                    ZarejestrujWplate(wplata);
                }
                _messageService.Show("Zakończono rejestrację wpłat", "Rejestracja wpłat", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                Loger.Instance.ZalogujWydajnoscMetody(bench.Stop());
            }
            else
            {
                _messageService.Show("Brak wpłat do zarejestrowania", "Rejestracja wpłat", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        #endregion

        #region ZarejestrujWybranaWplate
        public ICommand ZarejestrujWybranaWplate
        {
            get
            {
                return new RelayCommand(() => this.ZarejestrujWybranaWplateExecute(),
                                        () => this.CanZarejestrujWybranaWplateExecute());
            }
        }

        public bool CanZarejestrujWybranaWplateExecute()
        {
            // Execute passes WybranaWplataZPliku straight to ZarejestrujWplate, which dereferences
            // it, so a selection is required.
            return this.WybranaWplataZPliku != null;
        }

        public void ZarejestrujWybranaWplateExecute()
        {
            ZarejestrujWplate(this.WybranaWplataZPliku);
        }
        #endregion

        #region ZarzadzajSzablonami
        public ICommand ZarzadzajSzablonami
        {
            get
            {
                return new RelayCommand(() => this.ZarzadzajSzablonamiExecute(),
                                        () => true);
            }
        }

        public void ZarzadzajSzablonamiExecute()
        {
            // The window edits templates in the settings store. The flag CzyZapisany read
            // afterwards tells whether anything was saved.
            UstawieniaImportuWplatViewModel vm = new UstawieniaImportuWplatViewModel(_bazaustawien);
            _windowService.ShowWindow(vm, "Szablony importu");

            // Settings are reread only after a save. Otherwise the existing list and
            // _szablonyImportuPliku are kept.
            if (vm.CzyZapisany)
            {
                _szablonyImportuPliku = _bazaustawien.PobierzUstawienieAktualnegoProfilu<UstawieniaImportuWplatContainer>(RodzajUstawienia.PobraniaSzablonyImportuPlikuWplat);
                // Builds a new collection with a fresh default template first, the same order as
                // in the constructor. Assigning it raises notification so bound selectors reload.
                this.DostepneUstawieniaImportu = new ObservableCollection<UstawieniaImportuWplat>();
                this.DostepneUstawieniaImportu.Add(UstawieniaImportuWplat.GetDomyslne());
                this.DostepneUstawieniaImportu.AddRange(_szablonyImportuPliku.Szablony);
            }
        }
        #endregion

        #region ZarejestrujWplateRecznie
        public ICommand ZarejestrujWplateRecznie
        {
            get
            {
                return new RelayCommand(() => this.ZarejestrujWplateRecznieExecute(),
                                        () => this.CanZarejestrujWplateRecznieExecute());
            }
        }

        public bool CanZarejestrujWplateRecznieExecute()
        {
            return true;
        }

        public void ZarejestrujWplateRecznieExecute()
        {
            // The manual-entry dialog gets the same history store and message service as this
            // panel.
            PobranieReczneView view = new PobranieReczneView(new PobranieReczneViewModel(_historia, _messageService));
            view.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Settles one file row. Rozlicz takes the row, the history store and the logged-in user's
        /// id, returns the resulting state and writes a message into komunikat by reference.
        /// </summary>
        void ZarejestrujWplate(WplataPobraniaDoRozliczenia wplata)
        {
            // Starts empty, so the row's message stays empty if Rozlicz does not set one.
            string komunikat = string.Empty;
            var stan = RozliczaniePobrania.Rozlicz(wplata.WierszPliku, _historia, AdminPrefs.Instance.GetIdZalogowanego(), ref komunikat);
            // Writing the state and message onto the wrapper is how each outcome becomes visible
            // in the imported-rows list.
            wplata.Stan = stan;
            wplata.Komunikat = komunikat;
        }
    }
}
