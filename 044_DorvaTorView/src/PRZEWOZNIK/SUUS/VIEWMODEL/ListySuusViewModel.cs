/*
 * Drives the SUUS shipment list screen. Choosing an account creates a SuusApiService for it, and
 * shipment lists are read from the history store for that account, a date range and a manifest
 * filter. The selected list can be printed through the API or deleted from history, and a new
 * manual list can be started for the account. Shared state is the selected account, the API
 * service built from it, and the lazily loaded print settings that both printing and manual
 * creation read. The full constructor supplies _historia, the services and the initial account
 * that the commands rely on.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.External.Suus;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.PRZEWOZNIK.COMON.VIEW;
using DorvaTor.View.PRZEWOZNIK.SUUS.VIEW;
using RelayCommand = DorvaTor.View.COMMON.RelayCommand;

namespace DorvaTor.View.PRZEWOZNIK.SUUS.VIEWMODEL
{
    [Serializable]
    public class ListySuusViewModel : ListyViewModelBase
    {
        /// <summary>
        /// This form does not assign _historia; while it is null, CanPobierzListyExecute reports
        /// false.
        /// </summary>
        public ListySuusViewModel()
        {
            Inicjalizacja();
        }

        private UstawieniaSuus _ustawienia;
        private UstawieniaWydrukuSuus _ustWydruku;
        private SuusApiService _api;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private IZapisywanieDanychListu _zapisywarkaDanychListu;
        private ModelSTD.OPAKOWANIA.INTERFEJSY.IWyborOpakowan _wyborOpakowan;
        private ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien _bazaUstawien;
        private ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych _bazaUstawienPlikowych;

        public ListySuusViewModel(Historia historia, FiltryAplikacji filtry, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarkaDanychListu, ModelSTD.OPAKOWANIA.INTERFEJSY.IWyborOpakowan wyborOpakowan, ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien bazaUstawien, ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            // Defaults are set first and then partly overwritten: the Filtry object from
            // Inicjalizacja is replaced by the passed filters, while the dates keep the ten-day
            // default.
            Inicjalizacja();
            Filtry = filtry;
            _historia = historia;
            _windowService = windowService;
            _messageService = messageService;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _zapisywarkaDanychListu = zapisywarkaDanychListu;
            _wyborOpakowan = wyborOpakowan;
            _bazaUstawien = bazaUstawien;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;

            _ustawienia = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaSuus>(RodzajUstawienia.SuusKonta);
            DostepneKonta = new ObservableCollection<KontoSuus>(_ustawienia.Konta);
            // The first account flagged as default becomes selected. With none flagged,
            // WybraneKonto stays null and the account-dependent commands are disabled.
            WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            // Called directly because setting WybraneKonto only notifies the command and does not
            // run it; this call builds _api for the initial account.
            WybranoKontoExecute();
            FiltrPobierania = new ObservableCollection<string>(new[] {Wszystkie,BezManifestu});
            PrzypiszWszystkieFiltryDat();
            // Passes the saved date filter choice to ZmienUstawienieDatyExecute after
            // PrzypiszWszystkieFiltryDat has run.
            ZmienUstawienieDatyExecute(Filtry.SuusWybranyFiltrDaty);
        }

        void Inicjalizacja()
        {
            Filtry = new FiltryAplikacji();
            // The default range runs from ten days before today up to today.
            DataOd = DateTime.Today.AddDays(-10);
            DataDo = DateTime.Today;
            FiltrPobierania = new ObservableCollection<string>();
        }



        //-----------------
        // FORMATKA
        //-------------------------------------
        #region FORMATKA

        private ObservableCollection<ListSuus> _wyswietloneListy;
        public ObservableCollection<ListSuus> WyswietloneListy
        {
            get { return _wyswietloneListy; }
            private set
            {
                if (Equals(_wyswietloneListy, value)) return;
                _wyswietloneListy = value;
                // UsunWybrany is re-raised together with the collection so that its CanExecute is
                // checked again.
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(WyswietloneListy));
            }
        }

        private ListSuus _wybranyList;
        public ListSuus WybranyList
        {
            get { return _wybranyList; }
            set
            {
                if (Equals(_wybranyList, value)) return;
                _wybranyList = value;
                // Printing and deleting both depend on a selected list, so both commands are
                // re-raised.
                OnPropertyChanged(nameof(WydrukWybranego));
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(WybranyList));
            }
        }



        private ObservableCollection<KontoSuus> _dostepneKonta;
        public ObservableCollection<KontoSuus> DostepneKonta
        {
            get { return _dostepneKonta; }
            set { if (Equals(_dostepneKonta, value)) return; _dostepneKonta = value; OnPropertyChanged(nameof(DostepneKonta)); }
        }


        private KontoSuus _wybraneKonto;
        public KontoSuus WybraneKonto
        {
            get { return _wybraneKonto; }
            // Changing the account re-raises WybranoKonto, PobierzListy and DodajListReczny, whose
            // CanExecute checks the account. The setter does not rebuild _api itself.
            set { if (Equals(_wybraneKonto, value)) return; _wybraneKonto = value; OnPropertyChanged(nameof(WybranoKonto)); OnPropertyChanged(nameof(PobierzListy)); OnPropertyChanged(nameof(DodajListReczny));OnPropertyChanged(nameof(WybraneKonto)); }
        }

        #endregion

        //-----------------
        // WybranoSpedytora
        //-------------------------------------
        #region WybranoSpedytora
        public ICommand WybranoKonto => new RelayCommand(WybranoKontoExecute, () => true);
        public void WybranoKontoExecute()
        {
            // Clearing the shown lists keeps lists fetched for the previous account off the screen
            // once the service is built for the new one.
            WyswietloneListy = new ObservableCollection<ListSuus>();
            // With no account selected the service is built on an empty KontoSuus, so _api is not
            // null after this call.
            _api = new SuusApiService(WybraneKonto ?? new KontoSuus());
        }
        #endregion

        //-----------------
        // OTWORZ USTAWIENIA
        //-------------------------------------
        #region OTWORZ USTAWIENIA
        public ICommand OtworzUstawieniaWydruku => new RelayCommand(OtworzUstawieniaWydrukuExecute, CanOtworzUstawieniaWydrukuExecute);

        public bool CanOtworzUstawieniaWydrukuExecute()
        {
            return true;
        }

        public void OtworzUstawieniaWydrukuExecute()
        {
            // The permission check runs before the dialog opens.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SuusUstawieniaWydruku);
            new UstawieniaWydrukuSuusView().ShowDialog();
            // Settings are read again after the modal dialog closes, so later prints use what was
            // saved there.
            _ustWydruku = UstawieniaWydrukuSuus.Odczytaj();
        }
        #endregion

        public ICommand OtowrzUstawieniaDostepu => new RelayCommand(OtowrzUstawieniaDostepuExecute, CanOtowrzUstawieniaDostepuExecute);

        public bool CanOtowrzUstawieniaDostepuExecute()
        {
            return true;
        }

        public void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SuusUstawieniaKonta);
            new KontaSuusView(_historia).ShowDialog();
            // Reloads the accounts after the dialog. DostepneKonta is replaced, but WybraneKonto
            // and _api keep the account object chosen before.
            _ustawienia = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaSuus>(RodzajUstawienia.SuusKonta);
            DostepneKonta = new ObservableCollection<KontoSuus>(_ustawienia.Konta);
        }

        //-----------------
        // POBIERZ LISTY
        //-------------------------------------
        #region POBIERZ LISTY
        public ICommand PobierzListy => new RelayCommand(PobierzListyExecute, CanPobierzListyExecute);

        bool CanPobierzListyExecute()
        {
            // A null _historia counts as no connection. Both a valid connection and a selected
            // account are needed.
            return (_historia?.CzyPolaczeniePrawidlowe??false) && WybraneKonto !=null;
        }
        void PobierzListyExecute()
        {
            WyswietloneListy = new ObservableCollection<ListSuus>();
            // The filter value is compared with BezManifestu and Wszystkie to produce two flags:
            // BezManifestu gives true, false and Wszystkie gives false, true. The range from
            // DataOd to DataDo and the account Id narrow the query further.
            var listy = _historia.GetListySuus(0, Filtry.SuustWybranyFiltrPobierania==BezManifestu, Filtry.SuustWybranyFiltrPobierania==Wszystkie, DataOd, DataDo, WybraneKonto.Id);
            // The collection is replaced rather than filled item by item, so the setter notifies
            // the view once.
            WyswietloneListy = new ObservableCollection<ListSuus>(listy.ToArray());
        }
        #endregion

        //-----------------
        // WydrukWybranego
        //-------------------------------------
        #region WydrukWybranego 

        public ICommand WydrukWybranego => new RelayCommand(WydrukWybranegoExecute, CanWydrukWybranegoExecute);

        bool CanWydrukWybranegoExecute()
        {
            return WybranyList != null;
        }

        void WydrukWybranegoExecute()
        {
            // Print settings load on first use only; later calls reuse them until the settings
            // dialog reloads them.
            if (_ustWydruku == null)
            {
                _ustWydruku = UstawieniaWydrukuSuus.Odczytaj();
            }
            // The label is fetched for the list number in the configured format; only the Pobrano
            // status carries a file to print.
            var odp = _api.PobierzWydruk(WybranyList.NumerListu, _ustWydruku.FormatWydruku);
            if (odp.Status == StatusPobraniaEtykiety.Pobrano)
            {
                // The printer name and whether to send the label to a printer come from the print
                // settings, while the copy path, copy mode and print program come from AdminPrefs.
                Drukowanie.WydrukujEtykietePdf(odp.Plik.Zawartosc, WybranyList.NumerListu, _ustWydruku.WysylajEtykieteDoDrukarki,
                    _ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
            }
            else
            {
                // Otherwise every error from the response is joined one per line into the message,
                // and the response itself is passed along with the exception.
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException("Podczas wydruku etykiety wystąpiły błędy:" + Environment.NewLine + ModelSTD.UTILS.Laczenie.ZlaczStringi(odp.Bledy, Environment.NewLine), odp));
            }
        }

        #endregion

      
        //-----------------
        // USUN WYBRANY
        //-------------------------------------
        #region USUN WYBRANY 
        public ICommand UsunWybrany => new RelayCommand(UsunWybranyExecute, CanUsunWybranyExecute);

        public bool CanUsunWybranyExecute()
        {
            return WybranyList != null;
        }

        public void UsunWybranyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SuusUsuwanieListu);
            // The deletion is recorded with the logged-in user's id. The grid changes only when
            // the history store reports success.
            var usunieto = _historia.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego());
            if (usunieto)
            {
                WyswietloneListy.Remove(WybranyList);
            }
        }
        #endregion

        public ICommand DodajListReczny => new RelayCommand(DodajListRecznyExecute, CanDodajListRecznyExecute);

        public bool CanDodajListRecznyExecute()
        {
            return WybraneKonto != null;
        }

        public void DodajListRecznyExecute()
        {
            DaneZrodla dane = DaneZrodla.Reczne();
            ListSuus nowyList = new ListSuus();
            // The source data is the manual kind, stamped with the current time and tied to the
            // selected account.
            nowyList.ZapiszDaneZrodla(DaneZrodla.Reczne(), DateTime.Now, WybraneKonto);
            nowyList.MetodaEksportu = MetodaEksportuEnum.Reczny;
            // The carrier and loading address are copied from the account, and one empty
            // sub-package is added so the list starts with a package to fill in.
            nowyList.Spedytor = WybraneKonto.Spedytor;
            nowyList.AdresZaladunku = WybraneKonto.AdresZaladunku;
            nowyList.Podpaczki.Add(new PodpaczkaSuus());
            if (_ustWydruku == null)
            {
                _ustWydruku = UstawieniaWydrukuSuus.Odczytaj();
            }
            // The new list is handed to SuusEksportService.ZapiszList together with the history
            // store, print settings, account and all injected services; it is not added to
            // WyswietloneListy here.
            SuusEksportService.ZapiszList(nowyList, _historia, true, _ustWydruku, WybraneKonto, _windowService, _messageService, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu, _wyborOpakowan, _bazaUstawien);
        }
    }
}
