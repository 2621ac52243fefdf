/*
 * Lets the user pick an export method, lists the stored settings of the kind mapped to that
 * method, and supports adding, editing and deleting them. It also lets the user mark which
 * settings are active for the method and edit the barcodes assigned to a chosen setting. The pairs
 * of method and setting id are decoded once into an in-memory object; activating and deactivating
 * change only that object. PrzedZapisem encodes the object back into its holding setting and
 * writes it to the settings store. WybranoMetode must run after a method is chosen to fill the
 * settings list. Most commands then depend on WybranaMetoda, RodzajUstawieniaDlaMetody or
 * WybraneUstawienie.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.KODY_KRESKOWE.ENUMS;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.PRZETWARZANIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.KODY_KRESKOWE;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using KodKreskowy = DorvaTor.ModelSTD.KODY_KRESKOWE.KodKreskowy;

namespace DorvaTor.View.PRZEWOZNIK.COMON.VIEW
{
    public class UstawieniaPrzetwarzaniaViewModel : UstawieniaViewModelBase
    {
        private IBazaUstawien _bazaUstawien;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        /// <summary>
        /// Maps an export method to the kind of setting it uses; built once for the source given to
        /// the constructor.
        /// </summary>
        private MetodaDoRodzajUstawienia _mapowania;
        /// <summary>
        /// Passed to the store on delete and on save, and to the barcode editor.
        /// </summary>
        private int _idUzytkownika;
        private IEdytorUstawien _edytorUstawien;
        /// <summary>
        /// Holds the method-to-setting assignments in encoded form, so PrzedZapisem can encode the
        /// edited assignments back into this same object before saving it.
        /// </summary>
        private Ustawienie _metodaNaUstawienieUstawienie;
        /// <summary>
        /// Decoded, in-memory assignments of setting ids to methods; activation and deactivation
        /// change only this until PrzedZapisem writes it out.
        /// </summary>
        private MetodyNaUstawienieDlaZrodla _metodaNaUstawienie;
        private IBazaKodowKreskowych _bazaKodowKreskowych;

        public UstawieniaPrzetwarzaniaViewModel(List<MetodaEksportu> dostepneMetody,
            IBazaUstawien bazaUstawien,
            IWindowService windowService,
            IMessageBoxService messageService,
            Zrodlo zrodlo,
            int idUzytkownika,
            IEdytorUstawien edytorUstawien,
            Ustawienie metodaNaUstawienie,
            IBazaKodowKreskowych bazaKodowKreskowych,
            bool czyDostepnePrzypisanieKodow)
        {
            this._bazaUstawien = bazaUstawien;
            this._windowService = windowService;
            this._messageService = messageService;
            this._idUzytkownika = idUzytkownika;
            this._edytorUstawien = edytorUstawien;
            this._bazaKodowKreskowych = bazaKodowKreskowych;
            this.CzyDostepnePrzypisanieKodow = czyDostepnePrzypisanieKodow;
            // With no stored assignment setting, a new one of kind SubiektNexoMetodaNaUstawienie
            // is created, so the decode below and the later save have an object to work on.
            if (metodaNaUstawienie == null)
            {
                metodaNaUstawienie = new Ustawienie(RodzajUstawienia.SubiektNexoMetodaNaUstawienie);
            }
            this._metodaNaUstawienieUstawienie = metodaNaUstawienie;
            this._metodaNaUstawienie = metodaNaUstawienie.Dekoduj<MetodyNaUstawienieDlaZrodla>();
            DostepneMetody = dostepneMetody.ToObservableCollection();
            _mapowania = new MetodaDoRodzajUstawienia(zrodlo);
            // The barcode list starts empty rather than null; WyswietloneUstawienia stays null
            // until a method is chosen.
            WyswietloneKodyKreskowe = new ObservableCollection<KodKreskowy>();
        }

        private bool _czyDostepnePrzypisanieKodow;

        public bool CzyDostepnePrzypisanieKodow
        {
            get => _czyDostepnePrzypisanieKodow;
            set
            {
                if (_czyDostepnePrzypisanieKodow == value)
                    return;
                _czyDostepnePrzypisanieKodow = value;
                // Raised together with the flag so the binding reads the barcode command again.
                OnPropertyChanged(nameof(EdytujPrzypisaneKodyKreskowe));
                OnPropertyChanged(nameof(CzyDostepnePrzypisanieKodow));
            }
        }

        private ObservableCollection<MetodaEksportu> _dostepneMetody;

        public ObservableCollection<MetodaEksportu> DostepneMetody
        {
            get => _dostepneMetody;
            set
            {
                if (Equals(_dostepneMetody, value))
                    return;
                _dostepneMetody = value;
                OnPropertyChanged(nameof(DostepneMetody));
            }
        }

        private MetodaEksportu _wybranaMetoda;

        public MetodaEksportu WybranaMetoda
        {
            get => _wybranaMetoda;
            set
            {
                if (Equals(_wybranaMetoda, value))
                    return;
                _wybranaMetoda = value;
                // Each command property returns a new RelayCommand on every read, so raising its
                // name makes the bound control fetch a fresh command and re-evaluate its
                // can-execute state against the new method.
                OnPropertyChanged(nameof(WybranoMetode));
                OnPropertyChanged(nameof(DodajUstawienie));
                OnPropertyChanged(nameof(EdytujUstawienie));
                OnPropertyChanged(nameof(Aktywujustawienie));
                OnPropertyChanged(nameof(DeaktywujUstawienie));
                OnPropertyChanged(nameof(WybranaMetoda));
            }
        }

        private RodzajUstawienia _rodzajUstawieniaDlaMetody;

        public RodzajUstawienia RodzajUstawieniaDlaMetody
        {
            get => _rodzajUstawieniaDlaMetody;
            set
            {
                if (_rodzajUstawieniaDlaMetody == value)
                    return;
                _rodzajUstawieniaDlaMetody = value;
                // Add depends on the kind, so its command is refreshed whenever the kind changes.
                OnPropertyChanged(nameof(WybranoMetode));
                OnPropertyChanged(nameof(DodajUstawienie));
                OnPropertyChanged(nameof(EdytujUstawienie));

                OnPropertyChanged(nameof(RodzajUstawieniaDlaMetody));
            }
        }

        private ObservableCollection<UstawienieWyswietlaneContainer> _wyswietloneUstawienia;

        public ObservableCollection<UstawienieWyswietlaneContainer> WyswietloneUstawienia
        {
            get => _wyswietloneUstawienia;
            set
            {
                if (Equals(_wyswietloneUstawienia, value))
                    return;
                _wyswietloneUstawienia = value;
                OnPropertyChanged(nameof(WybranoMetode));
                OnPropertyChanged(nameof(DodajUstawienie));
                OnPropertyChanged(nameof(EdytujUstawienie));
                // Delete depends only on the selection; it is refreshed here too because replacing
                // the list invalidates the selected row.
                OnPropertyChanged(nameof(UsunUstawienie));
                OnPropertyChanged(nameof(WyswietloneUstawienia));
            }
        }

        private UstawienieWyswietlaneContainer _wybraneUstawienie;

        public UstawienieWyswietlaneContainer WybraneUstawienie
        {
            get => _wybraneUstawienie;
            set
            {
                if (Equals(_wybraneUstawienie, value))
                    return;
                _wybraneUstawienie = value;
                OnPropertyChanged(nameof(EdytujUstawienie));
                OnPropertyChanged(nameof(UsunUstawienie));

                // Activation also checks the row flag and the mapped kind, so both state-changing
                // commands are refreshed with the selection.
                OnPropertyChanged(nameof(Aktywujustawienie));
                OnPropertyChanged(nameof(DeaktywujUstawienie));
                OnPropertyChanged(nameof(EdytujPrzypisaneKodyKreskowe));
                OnPropertyChanged(nameof(WybraneUstawienie));
            }
        }

        private ObservableCollection<KodKreskowy> _wyswietloneKodyKreskowe;

        public ObservableCollection<KodKreskowy> WyswietloneKodyKreskowe
        {
            get => _wyswietloneKodyKreskowe;
            set
            {
                if (Equals(_wyswietloneKodyKreskowe, value))
                    return;
                _wyswietloneKodyKreskowe = value;
                OnPropertyChanged(nameof(WyswietloneKodyKreskowe));
            }
        }

        private KodKreskowy _wybranyKodKreskowy;

        public KodKreskowy WybranyKodKreskowy
        {
            get => _wybranyKodKreskowy;
            set
            {
                if (Equals(_wybranyKodKreskowy, value))
                    return;
                _wybranyKodKreskowy = value;
                OnPropertyChanged(nameof(WybranyKodKreskowy));
            }
        }

        #region Commands

        public ICommand WybranoMetode
        {
            get { return new RelayCommand(WybranoMetodeExecute, CanWybranoMetodeExecute); }
        }

        public bool CanWybranoMetodeExecute()
        {
            // A method whose value is Brak counts as no choice.
            return (WybranaMetoda != null && WybranaMetoda.Metoda != MetodaEksportuEnum.Brak);
        }

        /// <summary>
        /// Rebuilds both lists from scratch. It looks up the kind for the method, replaces the
        /// settings and barcode collections with empty ones, then loads every stored setting of
        /// that kind. Each row is marked when the in-memory assignments pair its IdUstawienia with
        /// the method. Example: method M maps to kind K, K has settings 5 and 7, and only (M, 7) is
        /// assigned, so there are two rows and only the row for 7 is marked.
        /// </summary>
        public void WybranoMetodeExecute()
        {
            RodzajUstawieniaDlaMetody = _mapowania.Pometodzie(WybranaMetoda.Metoda);
            WyswietloneUstawienia = new ObservableCollection<UstawienieWyswietlaneContainer>();
            WyswietloneKodyKreskowe = new ObservableCollection<KodKreskowy>();
            // A default kind means the method has no mapped setting kind; both lists stay empty
            // and Add stays disabled.
            if (RodzajUstawieniaDlaMetody == default(RodzajUstawienia))
                return;

            foreach (var ust in _bazaUstawien.PobierzUstawienia(RodzajUstawieniaDlaMetody))
            {
                var ustCont = new UstawienieWyswietlaneContainer();
                ustCont.Ustawienie = ust;
                // The flag reflects unsaved in-memory state, so activations made earlier in this
                // session still show after a reload.
                ustCont.CzyWybrane = _metodaNaUstawienie.CzyIstnieje(WybranaMetoda.Metoda, ust.IdUstawienia);
                WyswietloneUstawienia.Add(ustCont);
            }
        }
        public ICommand DodajUstawienie
        {
            get { return new RelayCommand(DodajUstawienieExecute, CanDodajUstawienieExecute); }
        }

        public bool CanDodajUstawienieExecute()
        {
            return (WybranaMetoda != null
                    && WybranaMetoda.Metoda != MetodaEksportuEnum.Brak
                    && RodzajUstawieniaDlaMetody != default(RodzajUstawienia));
        }

        /// <summary>
        /// Pre-fills a new setting with the current kind and a placeholder name and hands it to the
        /// editor. The list is reloaded from the store only when the editor returns true, so the
        /// new row appears.
        /// </summary>
        public void DodajUstawienieExecute()
        {
            Ustawienie ust = new Ustawienie();
            ust.Rodzaj = RodzajUstawieniaDlaMetody;
            ust.Nazwa = "Nowe ustawienie...";
            if (_edytorUstawien.Edytuj(ust))
            {
                // The method check is repeated because WybranoMetodeExecute dereferences
                // WybranaMetoda.
                if (CanWybranoMetodeExecute())
                {
                    WybranoMetodeExecute();
                }
            }
        }

        public ICommand EdytujUstawienie
        {
            get { return new RelayCommand(EdytujUstawienieExecute, CanEdytujUstawienieExecute); }
        }

        public bool CanEdytujUstawienieExecute()
        {
            return (WybraneUstawienie != null);
        }

        public void EdytujUstawienieExecute()
        {
            // Edits the selected setting object in place. On success the whole list is rebuilt
            // from the store, which replaces every row container.
            if (_edytorUstawien.Edytuj(WybraneUstawienie.Ustawienie))
            {
                if (CanWybranoMetodeExecute())
                {
                    WybranoMetodeExecute();
                }
            }
        }

        public ICommand UsunUstawienie
        {
            get { return new RelayCommand(UsunUstawienieExecute, CanUsunUstawienieExecute); }
        }

        public bool CanUsunUstawienieExecute()
        {
            return (WybraneUstawienie != null);
        }

        public void UsunUstawienieExecute()
        {
            // Answering No returns with nothing changed.
            if (_messageService.Show("Czy na pewno chcesz usunąć ustawienie: " + WybraneUstawienie.Ustawienie.Nazwa + "?",
                    "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                return;

            // The store is given the setting's Id and the user id. The row is removed from the
            // displayed list only when the store reports success.
            if (_bazaUstawien.UsunUstawienie(WybraneUstawienie.Ustawienie.Id, _idUzytkownika))
            {
                WyswietloneUstawienia.Remove(WybraneUstawienie);
            }
        }

        public ICommand Aktywujustawienie
        {
            get { return new RelayCommand(AktywujustawienieExecute, CanAktywujustawienieExecute); }
        }

        /// <summary>
        /// Requires a selected, not yet marked row. The setting's kind must also equal the kind
        /// mapped to the current method, so a row listed for another method cannot be paired with
        /// this one.
        /// </summary>
        public bool CanAktywujustawienieExecute()
        {
            return (WybraneUstawienie != null) && (!WybraneUstawienie.CzyWybrane)
                   && WybranaMetoda != null
                   && _mapowania.Pometodzie(WybranaMetoda.Metoda) == WybraneUstawienie.Ustawienie.Rodzaj;
        }

        public void AktywujustawienieExecute()
        {
            // Only the in-memory assignments and the row flag change; the store is updated in
            // PrzedZapisem.
            _metodaNaUstawienie.Dodaj(WybranaMetoda.Metoda, WybraneUstawienie.Ustawienie.IdUstawienia);
            WybraneUstawienie.CzyWybrane = true;
        }

        public ICommand DeaktywujUstawienie
        {
            get { return new RelayCommand(DeaktywujUstawienieExecute, CanDeaktywujUstawienieexecute); }
        }

        public bool CanDeaktywujUstawienieexecute()
        {
            // Unlike activation, only the selection and its flag are checked here.
            return (WybraneUstawienie != null) && (WybraneUstawienie.CzyWybrane);
        }

        public void DeaktywujUstawienieExecute()
        {
            _metodaNaUstawienie.Usun(WybranaMetoda.Metoda, WybraneUstawienie.Ustawienie.IdUstawienia);
            WybraneUstawienie.CzyWybrane = false;
        }

        public ICommand EdytujPrzypisaneKodyKreskowe
        {
            get { return new RelayCommand(EdytujPrzypisaneKodyKreskoweExecute, CanEdytujPrzypisaneKodyKreskoweExecute); }
        }

        public bool CanEdytujPrzypisaneKodyKreskoweExecute()
        {
            return (WybraneUstawienie != null);
        }

        public void EdytujPrzypisaneKodyKreskoweExecute()
        {
            // When barcode assignment is disabled, an information message is shown and nothing
            // else happens.
            if (CzyDostepnePrzypisanieKodow==false)
            {
                _messageService.Show("Funkcja nie jest dostępna w tej wersji programu.", "Wersja",
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // Opens the barcode editor for the selected setting's IdUstawienia under object type
            // Ustawienie. The displayed barcodes are then reloaded so the edits show.
            new WyswietlEdycjeKodowKreskowych(this._bazaKodowKreskowych,_messageService,_windowService,_idUzytkownika)
                .DlaObiektu(TypObiektuEnum.Ustawienie,WybraneUstawienie.Ustawienie.IdUstawienia);
            PobierzKodyDlaUstawienia(WybraneUstawienie.Ustawienie);
        }

        public void PobierzKodyDlaUstawienia(Ustawienie ustawienie)
        {
            // Reads the barcodes stored for this setting id. The collection is replaced rather
            // than cleared, which raises the change notification for the bound list.
            var listaKodow = _bazaKodowKreskowych.PobierzKodyKreskowe(TypObiektuEnum.Ustawienie,
                (long) ustawienie.IdUstawienia);
            WyswietloneKodyKreskowe = listaKodow.ToObservableCollection();
        }
        #endregion
        /// <summary>
        /// Encodes the in-memory assignments into the holding setting, then saves it for the user.
        /// Returns true in every case.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _metodaNaUstawienieUstawienie.Zakoduj(_metodaNaUstawienie);
            _bazaUstawien.AktualizujUstawienia(_metodaNaUstawienieUstawienie, _idUzytkownika);
            return true;
        }


    }
}
