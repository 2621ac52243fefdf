/*
 * Backs the packaging list screen. WyswietlOpakowania loads the result of GetOpakowania into
 * WyswietloneOpakowania, and the selected row in WybraneOpakowanie drives the edit, delete and
 * barcode commands. Adding and editing open OpakowanieViewModel for simple packagings or
 * ZbiorOpakowanViewModel for collective sets through IWindowService, and the whole list is read
 * again after an edit reports a save. Deletion asks for confirmation through IMessageBoxService,
 * then removes the record in the database and the row from the local list. Collective sets and
 * barcode assignment depend on feature flags in AdminPrefs.Instance.FunkcjeWWersjach.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.KODY_KRESKOWE.ENUMS;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.KODY_KRESKOWE;

namespace DorvaTor.View.OPAKOWANIA
{
    public class OpakowaniaViewModel : INotifyPropertyChanged
    {
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IBazaOpakowania _baza;
        private IBazaKodowKreskowych _bazaKodowKreskowych;

        /// <summary>
        /// All four services are stored as passed. The list starts empty so bindings have a
        /// collection before WyswietlOpakowania first runs.
        /// </summary>
        public OpakowaniaViewModel(IWindowService windowService, IMessageBoxService messageService, IBazaOpakowania baza, IBazaKodowKreskowych bazaKodowKreskowych)
        {
            _windowService = windowService;
            _messageService = messageService;
            _baza = baza;
            _bazaKodowKreskowych = bazaKodowKreskowych;

            WyswietloneOpakowania = new ObservableCollection<Opakowanie>();
        }

        private ObservableCollection<Opakowanie> _wyswietloneOpakowania;
        /// <summary>
        /// The collection is replaced as a whole on each reload. Besides its own name, the setter
        /// announces EdytujOpakowanie and UsunOpakowanie, so controls bound to them take the
        /// commands again.
        /// </summary>
        public ObservableCollection<Opakowanie> WyswietloneOpakowania
        {
            get { return _wyswietloneOpakowania; }
            set
            {
                if (Equals(_wyswietloneOpakowania, value)) return;
                _wyswietloneOpakowania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(ReflectionHelper.GetPropertyName(() => EdytujOpakowanie)));
                OnPropertyChanged(new PropertyChangedEventArgs(ReflectionHelper.GetPropertyName(() => UsunOpakowanie)));
                OnPropertyChanged(new PropertyChangedEventArgs(ReflectionHelper.GetPropertyName(() => WyswietloneOpakowania)));
            }
        }

        private Opakowanie _wybraneOpakowanie;
        /// <summary>
        /// Each read of a command property builds a new RelayCommand. Announcing the three command
        /// names here makes bound controls take a fresh command and check WybraneOpakowanie != null
        /// again, so their enabled state follows the selection.
        /// </summary>
        public Opakowanie WybraneOpakowanie
        {
            get { return _wybraneOpakowanie; }
            set
            {
                if (Equals(_wybraneOpakowanie, value)) return;
                _wybraneOpakowanie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(ReflectionHelper.GetPropertyName(() => EdytujOpakowanie)));
                OnPropertyChanged(new PropertyChangedEventArgs(ReflectionHelper.GetPropertyName(() => UsunOpakowanie)));
                OnPropertyChanged(new PropertyChangedEventArgs(ReflectionHelper.GetPropertyName(() => EdytujPrzypisaneKodyKreskowe)));
                OnPropertyChanged(new PropertyChangedEventArgs(ReflectionHelper.GetPropertyName(() => WybraneOpakowanie)));
            }
        }

        /// <summary>
        /// The edit flows also call its Execute method directly to reload after a save.
        /// </summary>
        public ICommand WyswietlOpakowania => new RelayCommand(WyswietlOpakowaniaExecute, CanWyswietlOpakowaniaExecute);

        public bool CanWyswietlOpakowaniaExecute()
        {
            return true;
        }

        public void WyswietlOpakowaniaExecute()
        {
            // The query result is turned into a collection and assigned through the setter, so its
            // change notices fire.
            var opakowania = _baza.GetOpakowania();
            WyswietloneOpakowania = opakowania.ToObservableCollection();
        }

        public ICommand DodajOpakowanie => new RelayCommand(DodajOpakowanieExecute, CanDodajOpakowanieExecute);

        public bool CanDodajOpakowanieExecute()
        {
            return true;
        }

        public void DodajOpakowanieExecute()
        {
            // Starts from a fresh Opakowanie and the logged-in user's id. Unlike editing, the list
            // is not reloaded after the window.
            var zawartosc = new OpakowanieViewModel(new Opakowanie(), _baza, AdminPrefs.Instance.GetIdZalogowanego());
            _windowService.ShowWindow(zawartosc, "Dodaj opakowanie");
        }

        public ICommand DodajZbiorOpakowan => new RelayCommand(DodajZbiorOpakowanExecute, CanDodajZbiorOpakowanExecute);

        public bool CanDodajZbiorOpakowanExecute()
        {
            return true;
        }

        public void DodajZbiorOpakowanExecute()
        {
            // When collective sets are switched off, the command throws KomunikatException instead
            // of opening the window.
            if (!AdminPrefs.Instance.FunkcjeWWersjach.OpakowaniaZbiorcze)
            {
                throw new KomunikatException("Opakowania zbiorcze nie są obsługiwane w tej wersji produktu");
            }

            // null is passed in place of a loaded set. The edit branch instead loads one with
            // GetZbiorOpakowan.
            var zawartosc = new ZbiorOpakowanViewModel(null, _baza, AdminPrefs.Instance.GetIdZalogowanego());
            _windowService.ShowWindow(zawartosc, "Zbiór opakowań");
        }

        public ICommand EdytujOpakowanie => new RelayCommand(EdytujOpakowanieExecute, CanEdytujOpakowanieExecute);

        public bool CanEdytujOpakowanieExecute()
        {
            return WybraneOpakowanie != null;
        }

        public void EdytujOpakowanieExecute()
        {
            // CanEdytujOpakowanieExecute requires a selection. The packaging kind picks the
            // editor, and a Rodzaj that is neither Proste nor Zbiorcze does nothing.
            if (WybraneOpakowanie.Rodzaj == RodzajOpakowaniaEnum.Proste)
            {
                var zawartosc = new OpakowanieViewModel(WybraneOpakowanie, _baza, AdminPrefs.Instance.GetIdZalogowanego());
                _windowService.ShowWindow(zawartosc, "Edytuj opakowanie");

                // OpakowanieViewModel edits a serialized clone, so the selected row object is
                // unchanged. After a save, the displayed list is read again from the database.
                if (zawartosc.CzyZapisany)
                {
                    WyswietlOpakowaniaExecute();
                }
            }
            else if (WybraneOpakowanie.Rodzaj == RodzajOpakowaniaEnum.Zbiorcze)
            {
                if (!AdminPrefs.Instance.FunkcjeWWersjach.OpakowaniaZbiorcze)
                {
                    throw new KomunikatException("Opakowania zbiorcze nie są obsługiwane w tej wersji produktu");
                }

                // The list row is not handed over directly: the full set is read by its
                // IdDefinicji before the editor opens.
                var pozycja = _baza.GetZbiorOpakowan(WybraneOpakowanie.IdDefinicji);
                var zawartosc = new ZbiorOpakowanViewModel(pozycja, _baza, AdminPrefs.Instance.GetIdZalogowanego());
                _windowService.ShowWindow(zawartosc, "Zbiór opakowań");

                if (zawartosc.CzyZapisany)
                {
                    WyswietlOpakowaniaExecute();
                }
            }
        }

        public ICommand UsunOpakowanie => new RelayCommand(UsunOpakowanieExecute, CanUsunOpakowanieExecute);

        public bool CanUsunOpakowanieExecute()
        {
            return WybraneOpakowanie != null;
        }

        public void UsunOpakowanieExecute()
        {
            // Only a Yes answer deletes. The database call uses IdDefinicji and the user id, then
            // the row object is removed from the displayed list without a reload. This method does
            // not reset WybraneOpakowanie.
            if (_messageService.Show($"Czy na pewnoe chcesz usunąć opakowanie: {WybraneOpakowanie.Nazwa}?", "Usuwanie",
                    System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) ==
                System.Windows.MessageBoxResult.Yes)
            {
                _baza.UsunOpakowanie(WybraneOpakowanie.IdDefinicji, AdminPrefs.Instance.GetIdZalogowanego());
                WyswietloneOpakowania.Remove(WybraneOpakowanie);
            }
        }

        public ICommand EdytujPrzypisaneKodyKreskowe => new RelayCommand(EdytujPrzypisaneKodyKreskoweExecute, CanEdytujPrzypisaneKodyKreskoweExecute);
        public bool CanEdytujPrzypisaneKodyKreskoweExecute()
        {
            return WybraneOpakowanie != null;
        }

        public void EdytujPrzypisaneKodyKreskoweExecute()
        {
            // When barcode assignment is disabled, the user gets a message and the method returns,
            // whereas the collective-set checks throw.
            if (!AdminPrefs.Instance.FunkcjeWWersjach.OpakowaniaPrzypisanieKoduKreskowego)
            {
                _messageService.Show($"Funkcja nie jest dostępna w tej wersji programu", "Wersja",
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                return;
            }

            // Barcode editing is delegated to WyswietlEdycjeKodowKreskowych, scoped by the
            // Opakowanie object type and the selected packaging's IdDefinicji.
            var kodyKreskowe = new WyswietlEdycjeKodowKreskowych(_bazaKodowKreskowych, _messageService, _windowService,
                AdminPrefs.Instance.GetIdZalogowanego());
            kodyKreskowe.DlaObiektu(TypObiektuEnum.Opakowanie,
                WybraneOpakowanie.IdDefinicji);
        }


        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot cause a NullReferenceException.
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
