/*
 * Backs a screen that lists Raben shipment records for one chosen account and date range, and lets
 * the user load, print, delete or manually add them. The full constructor wires in the history
 * source, the app filters and the history and delete services, reads the Raben settings and picks
 * the default account. Property setters raise change notifications for command properties as well
 * as for themselves. Each command getter builds a new RelayCommand, so a bound control re-reads it
 * and rechecks whether it can run. Loading fills WyswietloneListy, and printing and deleting act
 * on WybranyList from that collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.COMMON;

namespace DorvaTor.View.PRZEWOZNIK.RABEN.VIEWMODEL
{
    public class ListyRabenViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Supplies the lists and the connection state. It stays null with the parameterless
        /// constructor, so CanPobierzListyExecute then returns false through the null-conditional
        /// check.
        /// </summary>
        private HistoriaRaben _historia;
        /// <summary>
        /// Holds the accounts, the label printer and the send-to-printer flag. It is read again
        /// after each settings dialog closes, so later prints and manual adds see the changes.
        /// </summary>
        private UstawieniaRaben _ustawienia;
        private Model.INTERFEJSY.IHistoriaSlownikPaczek _slownikPaczek;
        private Model.INTERFEJSY.IHistoriaList _historiaList;
        private Model.INTERFEJSY.IUsuwanieListu _usuwanieListu;
        /// <summary>
        /// These strings are compared with Filtry.RabenWybranyFiltrPobierania in
        /// PobierzListyExecute. They must match the entries offered in FiltrPobierania exactly.
        /// </summary>
        const string Wszystkie = "Wszystkie";
        private const string BezManifestu = "Bez manifestu";
        private const string BezStatusu = "Bez statusu";

        private FiltryAplikacji _filtry;
        private bool _czySrodowiskoTestowe;
        private ObservableCollection<string> _filtrPobierania; 
        private DateTime _dataOd;
        private DateTime _dataDo;
        private ObservableCollection<ListRaben> _wyswietloneListy;
        private ListRaben _wybranyList;
        private ObservableCollection<KontoRaben> _dostepneKonta;
        private KontoRaben _wybraneKonto;

        /// <summary>
        /// Sets only the default dates and filter entries. With no history, accounts or services,
        /// no command that needs WybraneKonto or _historia can run.
        /// </summary>
        public ListyRabenViewModel()
        {
            Inicjalizacja();
        }
        /// <summary>
        /// Sets Filtry before the services, then builds the account list from settings. If no
        /// account is marked CzyDomyslne, FirstOrDefault gives null and the commands that need an
        /// account stay disabled.
        /// </summary>
        public ListyRabenViewModel(HistoriaRaben historiaRaben, FiltryAplikacji fitlry, Model.INTERFEJSY.IHistoriaSlownikPaczek slownikPaczek, Model.INTERFEJSY.IHistoriaList historiaList, Model.INTERFEJSY.IUsuwanieListu usuwanieListu)
        {
            Inicjalizacja();

            Filtry = fitlry;
            _historia = historiaRaben;
            _slownikPaczek = slownikPaczek;
            _ustawienia = UstawieniaRaben.Odczytaj();
            _historiaList = historiaList;
            _usuwanieListu = usuwanieListu;

            DostepneKonta = new ObservableCollection<KontoRaben>(_ustawienia.Konta);

            WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);

        }

        /// <summary>
        /// Shared by both constructors. It sets the date range to the last ten days up to today, so
        /// a range of today minus 10 to today, both at midnight. It also offers two filter choices.
        /// </summary>
        private void Inicjalizacja()
        {
            DataOd = DateTime.Today.AddDays(-10);
            DataDo = DateTime.Today;
            FiltrPobierania = new ObservableCollection<string>()
            {
                Wszystkie,
                BezManifestu
            };
        }


        #region Filtry
        /// <summary>
        /// Wybrane filtry aplikacji
        /// </summary>
        public FiltryAplikacji Filtry
        {
            get { return _filtry; }
            set
            {
                if (Equals(_filtry, value))
                    return;
                _filtry = value;
                // Notifies PobierzListy as well, because loading reads the selected filter from
                // this object.
                this.OnPropertyChanged(nameof(PobierzListy));
                this.OnPropertyChanged(nameof(Filtry));
            }
        }

        /// <summary>
        /// Wartosc binding 
        /// </summary>
        public bool CzySrodowiskoTestowe
        {
            get
            {
                return _czySrodowiskoTestowe;
            }
            set
            {
                if (_czySrodowiskoTestowe == value) return;
                _czySrodowiskoTestowe = value;
                OnPropertyChanged(nameof(CzySrodowiskoTestowe));

            }
        }
        /// <summary>
        /// Lista typow filtru 
        /// </summary>
        public ObservableCollection<string> FiltrPobierania
        {
            get
            {
                return _filtrPobierania;
            }
            set
            {
                if (Equals(_filtrPobierania, value)) return;
                _filtrPobierania = value;
                OnPropertyChanged(nameof(FiltrPobierania));
            }
        }

        /// <summary>
        /// Date od ktorej pobieraj czas wykonania 
        /// </summary>
        public DateTime DataOd
        {
            get
            {
                return _dataOd;
            }
            set
            {
                if (this._dataOd == value)
                    return;
                this._dataOd = value;
                // Notifying PobierzListy makes a bound load button fetch a fresh command and
                // recheck whether it can run.
                this.OnPropertyChanged(nameof(PobierzListy));
                this.OnPropertyChanged(nameof(DataOd));
            }
        }
        /// <summary>
        /// Data ostania z ktorej pobieraj czas wykonania 
        /// </summary>
        public DateTime DataDo
        {
            get
            {
                return _dataDo;
            }
            set
            {
                if (this._dataDo == value)
                    return;
                this._dataDo = value;
                this.OnPropertyChanged(nameof(PobierzListy));
                this.OnPropertyChanged(nameof(DataDo));
            }
        }
        #endregion

        /// <summary>
        /// Pobrane do tabeli listy 
        /// </summary>
        public ObservableCollection<ListRaben> WyswietloneListy
        {
            get
            {
                return _wyswietloneListy;
            }
            private set
            {
                if (Equals(_wyswietloneListy, value)) return;
                _wyswietloneListy = value;
                // Notifies UsunWybrany so the delete button rechecks its state when the collection
                // is replaced.
                this.OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(WyswietloneListy));
            }
        }
        /// <summary>
        /// Obiekt wybrany w tabeli 
        /// </summary>
        public ListRaben WybranyList
        {
            get
            {
                return _wybranyList;
            }
            set
            {
                if (object.Equals(_wybranyList, value))
                    return;
                _wybranyList = value;
                // Printing and deleting both depend on the selection, so their commands are
                // re-raised with it.
                this.OnPropertyChanged(nameof(WydrukWybranego));
                this.OnPropertyChanged(nameof(UsunWybrany));
                this.OnPropertyChanged(nameof(WybranyList));
            }
        }
        public ObservableCollection<KontoRaben> DostepneKonta
        {
            get => _dostepneKonta;
            set
            {
                if (Equals(_dostepneKonta, value))
                    return;
                _dostepneKonta = value;
                OnPropertyChanged(nameof(DostepneKonta));
            }
        }

        public KontoRaben WybraneKonto
        {
            get => _wybraneKonto;
            set
            {
                if (Equals(_wybraneKonto, value))
                    return;
                _wybraneKonto = value;
                // A new account changes whether loading, printing and manual adding may run, so
                // each of those commands is re-raised. Raising WybranoKonto only refreshes that
                // binding and does not run WybranoKontoExecute.
                this.OnPropertyChanged(nameof(WybranoKonto));
                this.OnPropertyChanged(nameof(PobierzListy));
                this.OnPropertyChanged(nameof(WydrukWybranego));
                this.OnPropertyChanged(nameof(DodajListReczny));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }

        /// <summary>
        /// Wywolany w momencie zmiany wybranego konta do konfiguracji polaczenia 
        /// </summary>
        public ICommand WybranoKonto
        {
            get
            {
                return new RelayCommand(this.WybranoKontoExecute, this.CanWybranoKontoExecute);
            }
        }
        public bool CanWybranoKontoExecute()
        {
            return WybraneKonto != null;
        }
        /// <summary>
        /// Clears the grid so lists loaded for a previously chosen account are not shown under the
        /// new one.
        /// </summary>
        public void WybranoKontoExecute()
        {
            WyswietloneListy = new ObservableCollection<ListRaben>();
        }

        public ICommand OtworzUstawieniaWydruku
        {
            get
            {
                return new RelayCommand(this.OtworzUstawieniaWydrukuExecute, this.CanOtworzUstawieniaWydrukuExecute);
            }
        }
        public bool CanOtworzUstawieniaWydrukuExecute()
        {
            return true;
        }
        /// <summary>
        /// ShowDialog blocks until the dialog closes. The settings are then read again so the next
        /// print uses the printer choices saved there.
        /// </summary>
        public void OtworzUstawieniaWydrukuExecute()
        {
            new DorvaTor.View.PRZEWOZNIK.RABEN.VIEW.UstawieniaWydrukuRabenView().ShowDialog();
            _ustawienia = UstawieniaRaben.Odczytaj();
        }

        public ICommand OtowrzUstawieniaDostepu
        {
            get
            {
                return new RelayCommand(this.OtowrzUstawieniaDostepuExecute, this.CanOtowrzUstawieniaDostepuExecute);
            }
        }
        public bool CanOtowrzUstawieniaDostepuExecute()
        {
            return true;
        }
        /// <summary>
        /// After the accounts dialog closes, the settings are reread and the account collection is
        /// rebuilt from them. WybraneKonto is not reassigned here.
        /// </summary>
        public void OtowrzUstawieniaDostepuExecute()
        {
            new DorvaTor.View.PRZEWOZNIK.RABEN.VIEW.KontaRabenView().ShowDialog();
            _ustawienia = UstawieniaRaben.Odczytaj();
            DostepneKonta = new ObservableCollection<KontoRaben>(_ustawienia.Konta);
        }

        #region Pobranie list
        public ICommand PobierzListy
        {
            get
            {
                return new RelayCommand(this.PobierzListyExecute, this.CanPobierzListyExecute);
            }
        }
        /// <summary>
        /// Loading needs a history source that reports a working connection and a chosen account.
        /// </summary>
        bool CanPobierzListyExecute()
        {
            return _historia?.CzyPolaczeniePrawidlowe == true && WybraneKonto != null;
        }
        /// <summary>
        /// Empties the grid first, then fetches records for the chosen account between DataOd and
        /// DataDo and shows them. The selected filter becomes two flags. For example, "Bez
        /// manifestu" gives true for the second argument and false for the third, "Wszystkie" gives
        /// the reverse, and any other value gives false for both. Filtry must be set, which the
        /// full constructor does.
        /// </summary>
        void PobierzListyExecute()
        {
            WyswietloneListy = new ObservableCollection<ListRaben>();
            var listypobrane = _historia.GetListy(0, Filtry.RabenWybranyFiltrPobierania == BezManifestu, Filtry.RabenWybranyFiltrPobierania == Wszystkie, DataOd, DataDo, WybraneKonto.Id);
            WyswietloneListy = new ObservableCollection<ListRaben>(listypobrane.ToArray());
        }
        #endregion

        public ICommand WydrukWybranego
        {
            get
            {
                return new RelayCommand(this.WydrukWybranegoExecute, this.CanWydrukWybranegoExecute);
            }
        }
        bool CanWydrukWybranegoExecute()
        {
            return WybranyList != null && WybraneKonto != null;
        }
        /// <summary>
        /// Fetches the label PDF for the selected record's number under the chosen account. It
        /// hands the PDF to Drukowanie with the printer settings and the copy-saving preferences.
        /// </summary>
        void WydrukWybranegoExecute()
        {
            
             Drukowanie.WydrukujEtykietePdf(RabenService.PobierzWydruk(WybranyList.NumerListu, WybraneKonto),
                 WybranyList.NumerListu,
                 _ustawienia.WysylajEtykieteNaDrukarke, _ustawienia.DrukarkaEtykiet,
                 AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku
                 );
        }

        public ICommand UsunWybrany
        {
            get
            {
                return new RelayCommand(this.UsunWybranyExecute, this.CanUsunWybranyExecute);
            }
        }
        public bool CanUsunWybranyExecute()
        {
            return WybranyList != null;
        }
        /// <summary>
        /// Checks the user's permission for deleting Raben records, then deletes by record ID with
        /// the logged-in user's ID. The row leaves the grid only when UsunList returns true, so a
        /// failed delete leaves the table as it was.
        /// </summary>
        public void UsunWybranyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.RabenUsuwanieListu);
            if (_usuwanieListu.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                WyswietloneListy.Remove(WybranyList);
        }

        public ICommand DodajListReczny
        {
            get
            {
                return new RelayCommand(this.DodajListRecznyExecute, this.CanDodajListRecznyExecute);
            }
        }
        public bool CanDodajListRecznyExecute()
        {
            return WybraneKonto != null;
        }
        /// <summary>
        /// Builds a new record with ID 0, taking its source fields from DaneZrodla.Reczne(). It
        /// saves the record with the chosen account, the current settings and the package
        /// dictionary. The Podpaczki initializer adds one empty parcel to the collection the object
        /// already holds. The grid is not reloaded afterwards.
        /// </summary>
        public void DodajListRecznyExecute()
        {
            var daneZrodlaRecznie = DaneZrodla.Reczne();
            RabenService.ZapiszList(new ListRaben()
            {
                ID = 0,
                IdPms = daneZrodlaRecznie.Id,
                Pms = daneZrodlaRecznie.Rodzaj,
                NumerPms = daneZrodlaRecznie.Numer,
                NazwaBazy = daneZrodlaRecznie.NazwaBazy,
                MetodaEksportu = MetodaEksportuEnum.Raben,
                Podpaczki =
                {
                    new PodpaczkaRaben()
                }
            }, _historiaList, true, _ustawienia, WybraneKonto, _slownikPaczek);
        }



        #region NotifyPropertyChanges
        /// <summary>
        /// Okreslenie zmiany wartosci uzywane w Xamlu
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Uruchomienie eventu PropertyChanged odswiezajacy wartosci
        /// </summary>
        /// <param name="eventArgs"></param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // With no subscribers the event is null, and the null-conditional call then does
            // nothing.
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Used by every setter above. It wraps the property name so bindings re-read that
        /// property, or re-fetch that command.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
