/*
 * Backs the Omnisell shipment list screen. It reads the profile's Omnisell accounts from the
 * settings history, builds an API client and a service for the chosen account, and fetches stored
 * shipment lists filtered by date range and manifest status. Commands then move the selected list
 * through its states: a prepared or courier-cancelled list can have a label ordered, an ordered
 * label can be printed or cancelled, and a prepared or cancelled list can be deleted. Every
 * command's availability depends on WybranyList or WybraneKonto, so their setters raise change
 * notifications for the dependent command properties.
 */
using DorvaTor.External.Omnisell;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL.ENUMS;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.OMNISELL.VIEW;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.OMNISELL.VIEWMODEL
{
    public class ListyOmnisellViewModel : ModulKurieraViewModelBase
    {
        /// <summary>
        /// Wraps the general Historia passed to the constructor; it stays null with the
        /// parameterless constructor, which keeps CanPobierzListyExecute false.
        /// </summary>
        private HistoriaOmnisell _historia;
        private UstawieniaOmnisell _ustawienia;
        /// <summary>
        /// Null until a print or a manual list first needs it, then read once with Odczytaj and
        /// re-read after the print settings dialog closes.
        /// </summary>
        private UstawieniaWydrukuOmnisell _ustWydruku;
        /// <summary>
        /// _api and _omnisellService are rebuilt by WybranoKontoExecute for each account choice and
        /// are shared by the order, print, cancel and delete commands.
        /// </summary>
        private OmnisellApiService _api;

        private OmnisellService _omnisellService;

        IWindowService _windowService;
        IMessageBoxService _messageService;
        IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private IZapisywanieDanychListu _zapisywarkaDanychListu;

        private ObservableCollection<string> _rodzajeDat;
        private ObservableCollection<ListOmnisell> _wyswietloneListy;
        private ListOmnisell _wybranyList;
        private ObservableCollection<KontoOmnisell> _dostepneKonta;
        private KontoOmnisell _wybraneKonto;


        /// <summary>
        /// Sets up an empty state with new filters, an empty list and a range from 30 days before
        /// today to today, both at midnight.
        /// </summary>
        public ListyOmnisellViewModel()
        {
            Inicjalizacja();
        }

        /// <summary>
        /// The order matters: accounts are loaded before the default is picked, and
        /// WybranoKontoExecute is called explicitly because the WybraneKonto setter only raises
        /// notifications and never builds _api or _omnisellService. WybraneKonto is null when no
        /// account has CzyDomyslne set; the services are then built around an empty account.
        /// </summary>
        public ListyOmnisellViewModel(Historia historia, FiltryAplikacji filtry, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarkaDanychListu)
        {
            _windowService = windowService;
            _messageService = messageService;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            Filtry = filtry;
            _historia = new HistoriaOmnisell(historia);
            _ustawienia = _historia.HistoriaOgolna.PobierzUstawienieAktualnegoProfilu<UstawieniaOmnisell>(RodzajUstawienia.OmnisellKonta);
            _zapisywarkaDanychListu = zapisywarkaDanychListu;
            DostepneKonta = new ObservableCollection<KontoOmnisell>(_ustawienia.Konta);
            WybraneKonto = _ustawienia.Konta.FirstOrDefault(x => x.CzyDomyslne);
            WybranoKontoExecute();
            RodzajeDat = new ObservableCollection<string>() { Wszystkie, BezManifestu };
            PrzypiszWszystkieFiltryDat();
            // Restores the date filter last saved in Filtry, after the filter options have been
            // assigned.
            ZmienUstawienieDatyExecute(Filtry.OmnisellWybranyFiltrDaty);
        }

        private void Inicjalizacja()
        {
            Filtry = new FiltryAplikacji();
            WyswietloneListy = new ObservableCollection<ListOmnisell>();
            DataOd = DateTime.Today.AddDays(-30);
            DataDo = DateTime.Today;
        }

        public ObservableCollection<string> RodzajeDat
        {
            get => _rodzajeDat;
            set
            {
                if (Equals(_rodzajeDat, value))
                {
                    return;
                }
                _rodzajeDat = value;
                OnPropertyChanged(nameof(RodzajeDat));
            }
        }
        /// <summary>
        /// Raising UsunWybrany here makes the view re-read that command, so its CanExecute is
        /// checked against the new collection.
        /// </summary>
        public ObservableCollection<ListOmnisell> WyswietloneListy
        {
            get => _wyswietloneListy;
            set
            {
                if (Equals(_wyswietloneListy, value))
                {
                    return;
                }
                _wyswietloneListy = value;
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(WyswietloneListy));
            }
        }
        /// <summary>
        /// Each notified command name makes the view fetch a fresh RelayCommand, whose CanExecute
        /// is evaluated against the newly selected list.
        /// </summary>
        public ListOmnisell WybranyList
        {
            get => _wybranyList;
            set
            {
                if (Equals(_wybranyList, value))
                {
                    return;
                }
                _wybranyList = value;
                OnPropertyChanged(nameof(ZamowEtykiete));
                OnPropertyChanged(nameof(WydrukWybranego));
                OnPropertyChanged(nameof(AnulujPrzesylke));
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(WybranyList));
            }
        }
        public ObservableCollection<KontoOmnisell> DostepneKonta
        {
            get => _dostepneKonta;
            set
            {
                if (Equals(_dostepneKonta, value))
                {
                    return;
                }
                _dostepneKonta = value;
                OnPropertyChanged(nameof(DostepneKonta));
            }
        }
        /// <summary>
        /// Only notifies; rebuilding the services for the new account is left to
        /// WybranoKontoExecute.
        /// </summary>
        public KontoOmnisell WybraneKonto
        {
            get => _wybraneKonto;
            set
            {
                if (Equals(_wybraneKonto, value))
                {
                    return;
                }
                _wybraneKonto = value;
                OnPropertyChanged(nameof(WybranoKonto));
                OnPropertyChanged(nameof(PobierzListy));
                OnPropertyChanged(nameof(DodajListReczny));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }

        /// <summary>
        /// Each command property creates a new RelayCommand on every read, so raising
        /// PropertyChanged for a command name is how this class forces its CanExecute to be
        /// re-evaluated.
        /// </summary>
        public ICommand WybranoKonto => new RelayCommand(() => WybranoKontoExecute(), () => { return true; });
        /// <summary>
        /// Clears the shown lists because they belong to the previous account. The services are
        /// always non-null after this call: with no account they are created for a blank
        /// KontoOmnisell, and both use the DanePrywatne application folder.
        /// </summary>
        public void WybranoKontoExecute()
        {
            WyswietloneListy = new ObservableCollection<ListOmnisell>();
            if (WybraneKonto != null)
            {
                _api = new OmnisellApiService(WybraneKonto, Serializacja.GetKatalogAplikacji(MiejsceZapisu.DanePrywatne));
                _omnisellService = new OmnisellService(WybraneKonto, Serializacja.GetKatalogAplikacji(MiejsceZapisu.DanePrywatne), _windowService, _messageService, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu);
            }
            else
            {
                _api = new OmnisellApiService(new KontoOmnisell(), Serializacja.GetKatalogAplikacji(MiejsceZapisu.DanePrywatne));
                _omnisellService = new OmnisellService(new KontoOmnisell(), Serializacja.GetKatalogAplikacji(MiejsceZapisu.DanePrywatne), _windowService, _messageService, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu);
            }

        }

        public ICommand OtworzUstawieniaWydruku => new RelayCommand(() => OtworzUstawieniaWydrukuExecute(), () => CanOtworzUstawieniaWydrukuExecute());
        public bool CanOtworzUstawieniaWydrukuExecute()
        {
            return true;
        }


        /// <summary>
        /// The permission check runs before the modal dialog opens. Settings are read again after
        /// it closes, so the next print uses what was saved there.
        /// </summary>
        public void OtworzUstawieniaWydrukuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.OmnisellUstawieniaWydruku);
            new UstawieniaWydrukuOmnisellView().ShowDialog();
            _ustWydruku = UstawieniaWydrukuOmnisell.Odczytaj();
        }

        public ICommand OtowrzUstawieniaDostepu => new RelayCommand(() => OtowrzUstawieniaDostepuExecute(), () => CanOtowrzUstawieniaDostepuExecute());

        public bool CanOtowrzUstawieniaDostepuExecute()
        {
            return true;
        }

        /// <summary>
        /// After the account dialog closes, the account settings are read again and DostepneKonta
        /// is replaced. WybraneKonto and the services built for it are not changed here.
        /// </summary>
        public void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.OmnisellUstawieniaKonta);
            new UstawieniaOmnisellView(_historia.HistoriaOgolna).ShowDialog();
            _ustawienia = _historia.HistoriaOgolna.PobierzUstawienieAktualnegoProfilu<UstawieniaOmnisell>(RodzajUstawienia.OmnisellKonta);
            DostepneKonta = new ObservableCollection<KontoOmnisell>(_ustawienia.Konta);
        }

        public ICommand PobierzListy => new RelayCommand(() => PobierzListyExecute(), () => CanPobierzListyExecute());

        private bool CanPobierzListyExecute()
        {
            // Comparing with true also covers a null _historia, which yields null and therefore
            // false.
            return _historia?.CzyPolaczeniePrawidlowe == true && WybraneKonto != null;
        }

        /// <summary>
        /// The bool flags come from the selected download filter. For example, with Wszystkie
        /// selected the call passes false for the no-manifest flag and true for the all flag. The
        /// results are limited to the selected account's Id and the DataOd to DataDo range.
        /// </summary>
        private void PobierzListyExecute()
        {
            WyswietloneListy = new ObservableCollection<ListOmnisell>();
            var listy = _historia.PobierzListy(0, Filtry.OmnisellWybranyFiltrPobierania == BezManifestu, Filtry.OmnisellWybranyFiltrPobierania == Wszystkie, DataOd, DataDo, WybraneKonto.Id);
            WyswietloneListy = new ObservableCollection<ListOmnisell>(listy);
        }

        public ICommand ZamowEtykiete => new RelayCommand(() => ZamowEtykieteExecute(), () => CanZamowEtykieteExecute());

        public bool CanZamowEtykieteExecute()
        {
            return WybranyList != null && (WybranyList.Stan == StanListuOmnisell.PrzygotowanyWOmnisell || WybranyList.Stan == StanListuOmnisell.AnulowanyUKuriera);
        }
        /// <summary>
        /// A null or whitespace number from ZamowEtykiete2 means the order failed, and nothing
        /// changes. On success the history is updated first, then the in-memory list gets the
        /// number and the ZamowionaEtykieta state, so the grid matches the stored record.
        /// </summary>
        public void ZamowEtykieteExecute()
        {
            var numer = _omnisellService.ZamowEtykiete2(WybranyList.IdentyfikatorOmnisell);

            if (!string.IsNullOrWhiteSpace(numer))
            {
                _historia.ZmienStanZamowiono(numer, WybranyList.ID);
                WybranyList.NumerListu = numer;
                WybranyList.Stan = StanListuOmnisell.ZamowionaEtykieta;
            }
        }

        public ICommand WydrukWybranego => new RelayCommand(() => WydrukWybranegoExecute(), () => CanWydrukWybranegoExecute());

        private bool CanWydrukWybranegoExecute()
        {
            return WybranyList != null && WybranyList.Stan == StanListuOmnisell.ZamowionaEtykieta;
        }

        /// <summary>
        /// The print settings are read only when no earlier command has loaded them.
        /// </summary>
        private void WydrukWybranegoExecute()
        {
            if (_ustWydruku == null)
            {
                _ustWydruku = UstawieniaWydrukuOmnisell.Odczytaj();
            }
            _omnisellService.DrukujEtykiete(WybranyList.IdentyfikatorOmnisell, _ustWydruku);
        }

        public ICommand AnulujPrzesylke => new RelayCommand(() => AnulujPrzesylkeExecute(), () => CanAnulujPrzesylkeExecute());

        public bool CanAnulujPrzesylkeExecute()
        {
            return WybranyList != null && WybranyList.Stan == StanListuOmnisell.ZamowionaEtykieta;
        }

        /// <summary>
        /// The history state and the in-memory list change only if the API reports the cancellation
        /// as successful. Clearing NumerListu and setting AnulowanyUKuriera makes the list eligible
        /// again for ZamowEtykiete and UsunWybrany.
        /// </summary>
        public void AnulujPrzesylkeExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.OmnisellAnulowaniePrzesylki);
            if (_api.AnulujPrzesylke(WybranyList.IdentyfikatorOmnisell))
            {
                _historia.ZmienStanAnulowany(WybranyList.ID);
                WybranyList.Stan = StanListuOmnisell.AnulowanyUKuriera;
                WybranyList.NumerListu = string.Empty;
            }
        }

        public ICommand UsunWybrany => new RelayCommand(() => UsunWybranyExecute(), () => CanUsunWybranyExecute());

        public bool CanUsunWybranyExecute()
        {
            return WybranyList != null && (WybranyList.Stan == StanListuOmnisell.AnulowanyUKuriera || WybranyList.Stan == StanListuOmnisell.PrzygotowanyWOmnisell);
        }

        /// <summary>
        /// The permission check comes before the confirmation dialog. The prompt shows NumerListu,
        /// which is empty for a list cancelled through AnulujPrzesylke.
        /// </summary>
        public void UsunWybranyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.OmnisellUsuniecieListu);
            if (MessageBoxResult.Yes == DevExpress.Xpf.Core.DXMessageBox.Show("Czy na pewno chcesz usunąć list " + WybranyList.NumerListu + "?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                if (WybranyList.Stan == StanListuOmnisell.ZamowionaEtykieta)
                {
                    if (_historia.HistoriaOgolna.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                    {
                        WyswietloneListy.Remove(WybranyList);
                    }
                }
                else
                {
                    // The shipment is removed from Omnisell first. The local state change, the
                    // record deletion and the removal from the grid follow only if that call
                    // returns true, and the grid row is removed only when UsunList also succeeds.
                    bool czyUsunietoZOmnisell = _api.UsunPrzesylke(WybranyList.IdentyfikatorOmnisell);
                    if (czyUsunietoZOmnisell)
                    {
                        _historia.ZmienStanNaUsuniety(WybranyList.ID);
                        if (czyUsunietoZOmnisell && _historia.HistoriaOgolna.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                        {
                            WyswietloneListy.Remove(WybranyList);
                        }
                    }
                }
            }
        }

        public ICommand DodajListReczny => new RelayCommand(() => DodajListRecznyExecute(), () => CanDodajListRecznyExecute());

        public bool CanDodajListRecznyExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// Builds a new list with ID 0 from manual source data and saves it through a freshly
        /// created service for WybraneKonto, not through _omnisellService. Only the dictionary
        /// values of the OmnisellRodzajPaczki dictionary are passed, taken from the general
        /// history's WartosciSlownikowe.
        /// </summary>
        public void DodajListRecznyExecute()
        {
            var ds = DaneZrodla.Reczne();

            ListOmnisell list = new ListOmnisell()
            {
                ID = 0,
                IdPms = ds.Id,
                Pms = ds.Rodzaj,
                NumerPms = ds.Numer,
                NazwaBazy = ds.NazwaBazy,
                MetodaEksportu = MetodaEksportuEnum.Reczny
            };

            if (_ustWydruku == null)
            {
                _ustWydruku = UstawieniaWydrukuOmnisell.Odczytaj();
            }

            var ser = new OmnisellService(WybraneKonto, Serializacja.GetKatalogAplikacji(MiejsceZapisu.DanePrywatne), _windowService, _messageService, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu);
            ser.ZapiszList(list, _historia.HistoriaOgolna, true, _ustWydruku, _historia.HistoriaOgolna, _historia.HistoriaOgolna.WartosciSlownikowe.Where(x => x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.OmnisellRodzajPaczki).ToList());
        }
    }
}
