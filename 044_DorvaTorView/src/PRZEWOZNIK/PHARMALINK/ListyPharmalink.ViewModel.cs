/*
 * Shows the courier shipments recorded for one chosen account, and lets the user print them,
 * cancel them or add one by hand. Accounts come from profile settings and print options come from
 * a settings file. Both are loaded in the constructor and reloaded after their settings windows
 * are used. Fetching fills WyswietloneListy from the history store, filtered by the selected
 * account, date range and download filter. Printing, cancelling and manual entry all call services
 * built on the fly for the currently selected account. Command properties return a new
 * RelayCommand on each read, so the setters raise change notifications for them to get their
 * enabled state re-evaluated.
 */
using DevExpress.Xpf.CodeView;
using DorvaTor.External.PharmaLink;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.PHARMALINK
{
    public class ListyPharmalinkViewModel : ModulKurieraViewModelBase
    {
        private readonly IHistoriaPharmalink _historia;
        /// <summary>
        /// Replaced whenever the account settings window is used, so the constructor's copy can go
        /// stale.
        /// </summary>
        private DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK.KontaPharmalink _konta;
        /// <summary>
        /// Read on every print, so reloading it after the print settings window changes the next
        /// print straight away.
        /// </summary>
        private DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK.UstawieniaWydrukuPharmalink _ustawieniaWydruku;
        private readonly IHistoriaDodajList _dodawanieListu;
        private readonly IZapisywanieDanychListu _zapisywarkaDanychListu;
        private readonly IWyborOpakowan _wyborOpakowan;
        private readonly IZmianaStatusuNaZamkniety _zamykanieListu;
        private readonly IBazaUstawien _bazaUstawien;
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly MapowanieRodzajuOpakowaniaService _mapowaniaRodzajuPaczek;

        public ListyPharmalinkViewModel(
          IWindowService windowService,
          IMessageBoxService messageService,
          IZapisywanieDanychListu zapisywarkaDanychListu,
          IBazaUstawien bazaUstawien,
          IBazaUstawienPlikowych bazaUstawienPlikowych,
          FiltryAplikacji filtry,
          DorvaTor.Model.PRZEWOZNIK.FORMULARZ.IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
          DorvaTor.ModelSTD.POWIADOMIENIA.IPowiadomieniaService powiadomienia,
          IWyborOpakowan wyborOpakowan,
          IZmianaStatusuNaZamkniety zamykanieListu,
          IHistoriaDodajList dodawanieListu,
          IHistoriaSlownikPaczek slownikPaczek,
          DorvaTor.ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow slownikKrajow,
          IHistoriaPharmalink historia,
          MapowanieRodzajuOpakowaniaService mapowaniaRodzajuPaczek)
          : base(messageService, windowService, slownikPaczek, wyszukiwarkaKontrahentow, zapisywarkaDanychListu, powiadomienia, bazaUstawien, slownikKrajow)
        {
            _zapisywarkaDanychListu = zapisywarkaDanychListu ?? throw new ArgumentNullException(nameof(zapisywarkaDanychListu));
            _wyborOpakowan = wyborOpakowan ?? throw new ArgumentNullException(nameof(wyborOpakowan));
            _zamykanieListu = zamykanieListu ?? throw new ArgumentNullException(nameof(zamykanieListu));
            _dodawanieListu = dodawanieListu;
            _historia = historia ?? throw new ArgumentNullException(nameof(historia));
            _mapowaniaRodzajuPaczek = mapowaniaRodzajuPaczek ?? throw new ArgumentNullException(nameof(mapowaniaRodzajuPaczek));
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            // Accounts are stored per profile, while print settings come from a named file, so the
            // two are loaded from different stores.
            _konta = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<ModelSTD.PRZEWOZNIK.PHARMALINK.KontaPharmalink>(RodzajUstawienia.PharmalinkKonta);
            _ustawieniaWydruku = _bazaUstawienPlikowych.ZPliku<ModelSTD.PRZEWOZNIK.PHARMALINK.UstawieniaWydrukuPharmalink>(ModelSTD.PRZEWOZNIK.PHARMALINK.UstawieniaWydrukuPharmalink.NAZWA_PLIKU);
            // Must exist before WybranoKontoExecute below, which clears it.
            WyswietloneListy = new ObservableCollection<WyswietlanyListPharmalink>();
            Filtry = filtry ?? throw new ArgumentNullException(nameof(filtry));

            DostepneKonta = _konta.Konta.ToObservableCollection();
            // Preselects the account flagged as default; with no such account it stays null and
            // the account-dependent commands remain disabled.
            WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);

            if (WybraneKonto != null && CanWybranoKontoExecute())
                WybranoKontoExecute();

            // The download filter starts with only the "all" option; the other filter values are
            // compared in PobierzListyExecute.
            FiltrPobierania = new ObservableCollection<string>() { Wszystkie };

            PrzypiszWszystkieFiltryDat();

            // Applies the date filter saved in the application filters, which sets the range later
            // passed to the history query.
            ZmienUstawienieDatyExecute(Filtry.PharmalinkFiltrDaty);
        }
        private ObservableCollection<WyswietlanyListPharmalink> _WyswietloneListy;
        public ObservableCollection<WyswietlanyListPharmalink> WyswietloneListy
        {
            get { return _WyswietloneListy; }
            private set
            {
                if (Equals(_WyswietloneListy, value))
                    return;

                _WyswietloneListy = value;

                // Raising notifications for command properties makes bindings fetch a fresh
                // RelayCommand, whose CanExecute then reflects the new state.
                OnPropertyChanged(nameof(WybranoKonto));
                OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
                OnPropertyChanged(nameof(PobierzListy));
                OnPropertyChanged(nameof(DrukujEtykietyZbiorczo));
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(WyswietloneListy));
            }
        }
        private WyswietlanyListPharmalink _WybranyList;
        public WyswietlanyListPharmalink WybranyList
        {
            get { return _WybranyList; }
            set
            {
                if (Equals(_WybranyList, value))
                    return;

                _WybranyList = value;

                // Printing and deleting depend on a shipment being selected, so their commands are
                // refreshed here.
                OnPropertyChanged(nameof(WydrukWybranego));
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(WybranyList));
            }
        }
        private ObservableCollection<KontoPharmalink> _DostepneKonta;
        public ObservableCollection<KontoPharmalink> DostepneKonta
        {
            get { return _DostepneKonta; }
            private set
            {
                if (Equals(_DostepneKonta, value))
                    return;

                _DostepneKonta = value;

                OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
                OnPropertyChanged(nameof(DostepneKonta));
            }
        }
        private KontoPharmalink _WybraneKonto;
        public KontoPharmalink WybraneKonto
        {
            get { return _WybraneKonto; }
            set
            {
                if (Equals(_WybraneKonto, value))
                    return;

                _WybraneKonto = value;

                // Almost every command depends on an account being chosen, so all of them are
                // refreshed when it changes.
                OnPropertyChanged(nameof(WybranoKonto));
                OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
                OnPropertyChanged(nameof(PobierzListy));
                OnPropertyChanged(nameof(WydrukWybranego));
                OnPropertyChanged(nameof(DrukujEtykietyZbiorczo));
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(DodajListReczny));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }
        public ICommand WybranoKonto => new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);
        private bool CanWybranoKontoExecute() => WybraneKonto != null;
        /// <summary>
        /// Clears the shown shipments so none from the previously chosen account stay visible; it
        /// does not fetch new ones.
        /// </summary>
        private void WybranoKontoExecute()
        {
            WyswietloneListy.Clear();
        }

        public ICommand OtworzUstawieniaWydruku => new RelayCommand(OtworzUstawieniaWydrukuExecute, () => true);
        private void OtworzUstawieniaWydrukuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PharmalinkUstawieniaWydruku);
            UstawieniaWydrukuPharmalinkViewModel vm = new UstawieniaWydrukuPharmalinkViewModel(_bazaUstawienPlikowych);
            WindowService.ShowWindow(vm, "Wydruki");
            // Reloads the file after the window call so changes saved there apply to the next
            // print.
            _ustawieniaWydruku = _bazaUstawienPlikowych.ZPliku<ModelSTD.PRZEWOZNIK.PHARMALINK.UstawieniaWydrukuPharmalink>(ModelSTD.PRZEWOZNIK.PHARMALINK.UstawieniaWydrukuPharmalink.NAZWA_PLIKU);
        }
        public ICommand OtowrzUstawieniaDostepu => new RelayCommand(OtowrzUstawieniaDostepuExecute, () => true);
        private void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PharmalinkUstawieniaKonta);
            // Kept before the window opens so the same account can be reselected in the rebuilt
            // list.
            var zaznaczony = WybraneKonto;
            KontaPharmalinkViewModel vm = new KontaPharmalinkViewModel(_bazaUstawien, MessageService);
            WindowService.ShowWindow(vm, "Konta");

            // The account list is rebuilt from settings, so the old instances are no longer in
            // DostepneKonta.
            _konta = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<ModelSTD.PRZEWOZNIK.PHARMALINK.KontaPharmalink>(RodzajUstawienia.PharmalinkKonta);
            DostepneKonta = _konta.Konta.ToObservableCollection();

            if (zaznaczony != null)
            {
                // Matched by Id rather than by reference because the objects are new; a deleted
                // account gives null, and its shipments are then cleared.
                WybraneKonto = DostepneKonta.FirstOrDefault(x => x.Id == zaznaczony.Id);
                if (WybraneKonto == null)
                    WyswietloneListy?.Clear();
            }
            else
                WyswietloneListy?.Clear();
        }

        public ICommand PobierzListy => new RelayCommand(PobierzListyExecute, CanPobierzListyExecute);
        private bool CanPobierzListyExecute()
        {
            return WybraneKonto != null;
        }
        private void PobierzListyExecute()
        {
            // Cleared first so a failing query leaves an empty list rather than stale rows.
            WyswietloneListy.Clear();

            // The filter string sets at most one flag; for example BezManifestu gives
            // bezNumeruListu false and bezmanifestu true, and the "all" option gives both false.
            // Results are limited to the selected account's Id.
            var listy = _historia.GetListyPharmalink(
                bezNumeruListu: Filtry.PharmalinkWybranyFiltrPobierania == BezNumeruListu,
                bezmanifestu: Filtry.PharmalinkWybranyFiltrPobierania == BezManifestu,
                dataOd: DataOd,
                dataDo: DataDo,
                guidKonta: WybraneKonto.Id);

            WyswietloneListy.AddRange(listy);
        }

        public ICommand WydrukWybranego => new RelayCommand(WydrukWybranegoExecute, CanWydrukWybranegoExecute);
        private bool CanWydrukWybranegoExecute()
        {
            return WybraneKonto != null && WybranyList != null;
        }
        private void WydrukWybranegoExecute()
        {
            // The print uses the currently selected account; the shown list was fetched for that
            // account's Id.
            WydrukujPojedynczy(WybranyList);
        }

        /// <summary>
        /// Always enabled; the empty-selection case is reported by the method itself rather than by
        /// disabling the button.
        /// </summary>
        public ICommand DrukujEtykietyZbiorczo => new RelayCommand(DrukujEtykietyZbiorczoExecute, () => true);
        private void DrukujEtykietyZbiorczoExecute()
        {
            // Uses the per-row Zaznaczony checkbox, not WybranyList, so several shipments can be
            // printed in one run.
            var zaznaczoneListy = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (!zaznaczoneListy.Any())
            {
                MessageService.ShowError("Zaznacz przesyłki dla których mają być wydrukowane etykiety.");
                return;
            }

            // Shipments are printed one after another. A failed download status is shown and the
            // loop goes on, but an exception from the API call is not caught here and ends the
            // loop.
            foreach (WyswietlanyListPharmalink list in zaznaczoneListy)
                WydrukujPojedynczy(list);
        }

        public ICommand UsunWybrany => new RelayCommand(UsunWybranyExecute, CanUsunWybranyExecute);
        private bool CanUsunWybranyExecute()
        {
            return WybraneKonto != null && WybranyList != null;
        }
        private void UsunWybranyExecute()
        {
            // Checked before the confirmation question and outside the try block below.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PharmalinkUsuwanieListu);
            if (MessageService.ShowQuestion("Czy na pewno usunąć zaznaczony list?") != System.Windows.MessageBoxResult.Yes)
                return;

            try
            {
                // The order matters: the shipment is cancelled remotely first, then deleted from
                // history with the logged-in user's Id, then removed from view. If cancelling
                // throws, nothing local is deleted and the row stays.
                var api = new PharmaLinkApiService(WybraneKonto);
                api.AnulujPrzesylke(WybranyList.NumerListu);
                _historia.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego());
                WyswietloneListy.Remove(WybranyList);
            }
            catch (Exception ex)
            {
                // Any failure in the three steps is logged and shown to the user instead of
                // propagating to the caller.
                Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        public ICommand DodajListReczny => new RelayCommand(DodajListRecznyExecute, CanDodajListRecznyExecute);
        private bool CanDodajListRecznyExecute()
        {
            return WybraneKonto != null;
        }
        private void DodajListRecznyExecute()
        {
            // Builds a new shipment marked as manual, with the account's data, sender and payer,
            // no specified shipment type, the Leki kind and today's dispatch date.
            ListPharmalink reczny = new ListPharmalink();
            reczny.ZapiszDaneRecznego(WybraneKonto);
            reczny.MetodaEksportu = MetodaEksportuEnum.Reczny;
            reczny.Nadawca = WybraneKonto.Nadawca.KlonujSerializujac();
            reczny.Platnik = WybraneKonto.Platnik.KlonujSerializujac();
            reczny.Typ = TypPrzesylkiPharmalink.BrakOkreslenia;
            reczny.Wlnk = RodzajPrzesylkiPharmalink.Leki;
            reczny.DataNadania = DateTime.Today;

            // The export service is built per call for the selected account and receives the same
            // dependencies this view model holds.
            PharmalinkEksportService mapowanie = new PharmalinkEksportService(
                WybraneKonto,
                _zapisywarkaDanychListu,
                _wyborOpakowan,
                _bazaUstawien,
                _bazaUstawienPlikowych,
                MessageService,
                WindowService,
                _dodawanieListu,
                SlownikPaczek,
                WyszukiwarkaKontrahentow,
                SlownikKrajow,
                _mapowaniaRodzajuPaczek);

            // Passing czyEdycjaPrzedEksportem as true asks the service to let the user edit the
            // shipment before export; the new shipment is not added to WyswietloneListy here.
            mapowanie.ZapiszList(reczny, czyEdycjaPrzedEksportem: true, false);
        }



        private void WydrukujPojedynczy(WyswietlanyListPharmalink list)
        {
            // Builds one printing service and one API client per shipment, both for the selected
            // account and the current settings.
            WydrukiService wydrukiService = WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance);

            var api = new PharmaLinkApiService(WybraneKonto);

            // The label is always fetched, in the format set in the print settings.
            var plikEtykiety = api.PobierzWydruk(list.NumerListu, _ustawieniaWydruku.FormatEtykiety);

            // A failed download is shown with the result attached and is not printed. Processing
            // then goes on, so the waybill may still print.
            if (plikEtykiety.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad)
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException("Problem z wydrukiem etykiety dla paczki: " + list.NumerListu, plikEtykiety));
            else
                wydrukiService.Wydrukuj(plikEtykiety.Plik, _ustawieniaWydruku.WysylajEtykieteDoDrukarki, _ustawieniaWydruku.NazwaDrukarkiEtykiet);

            // The waybill is fetched only when enabled in the print settings, through its own
            // format and printer settings, and its failures are handled the same way as the
            // label's.
            if (_ustawieniaWydruku.DrukujListPrzewozowy)
            {
                var plikListu = api.PobierzWydruk(list.NumerListu, _ustawieniaWydruku.FormatListuPrzewozowego);

                if (plikListu.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad)
                    WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException("Problem z wydrukiem listu dla paczki: " + list.NumerListu, plikListu));
                else
                    wydrukiService.Wydrukuj(plikListu.Plik, _ustawieniaWydruku.WysylajListPrzewozowyDoDrukarki, _ustawieniaWydruku.NazwaDrukarkiListuPrzewozowego);
            }
        }

    }
}
