/*
 * Lets the user work with shipment records for one chosen Olza account. The records are loaded
 * into a grid by date range and download filter, and from there the user can print labels, delete
 * a record, add a manual one, or close the ticked records onto a handover document that is
 * generated and printed. The account list and the print settings are read once in the constructor
 * and read again whenever their settings windows return, so later commands always use the saved
 * values. Every command property builds a new RelayCommand on each read, and property setters
 * raise change notifications for the command names that depend on them, so bindings fetch fresh
 * commands and re-check whether they can run.
 */
using DevExpress.Xpf.CodeView;
using DorvaTor.External.OlzaLogistic;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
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
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.OLZA
{
    /// <summary>
    /// Most commands need WybraneKonto to be set; the record-level ones also need WybranyList or
    /// ticked rows.
    /// </summary>
    public class ListyOlzaViewModel : ModulKurieraViewModelBase
    {
        private readonly IHistoriaOlza _historia;
        private readonly IHistoriaDodajList _dodawanieListu;
        private readonly IZapisywanieDanychListu _zapisywarkaDanychListu;
        private readonly IWyborOpakowan _wyborOpakowan;
        private readonly IZmianaStatusuNaZamkniety _zamykanieListu;
        private readonly IBazaUstawien _bazaUstawien;
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        /// <summary>
        /// Not readonly because it is replaced after the accounts window closes.
        /// </summary>
        private KontaOlza _konta;
        /// <summary>
        /// Read from a file; supplies the label format, printers and copy count for label and
        /// handover-document printing, and is replaced after the print settings window closes.
        /// </summary>
        private UstawieniaWydrukuOlza _ustawieniaWydruku;
        /// <summary>
        /// Supplies the sequence number used for each new handover document.
        /// </summary>
        private readonly IHistoriaManifest _manifest;

        public ListyOlzaViewModel(
            IWindowService windowService,
            IMessageBoxService messageService,
            IZapisywanieDanychListu zapisywarkaDanychListu,
            IBazaUstawien bazaUstawien,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            FiltryAplikacji filtry,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IPowiadomieniaService powiadomienia,
            IWyborOpakowan wyborOpakowan,
            IZmianaStatusuNaZamkniety zamykanieListu,
            IHistoriaDodajList dodawanieListu,
            IHistoriaSlownikPaczek slownikPaczek,
            IHistoriaSlownikKrajow slownikKrajow,
            IHistoriaOlza historia,
            IHistoriaManifest manifest)
            : base(messageService, windowService, slownikPaczek, wyszukiwarkaKontrahentow, zapisywarkaDanychListu, powiadomienia, bazaUstawien, slownikKrajow)
        {
            _zapisywarkaDanychListu = zapisywarkaDanychListu ?? throw new ArgumentNullException(nameof(zapisywarkaDanychListu));
            _wyborOpakowan = wyborOpakowan ?? throw new ArgumentNullException(nameof(wyborOpakowan));
            _zamykanieListu = zamykanieListu ?? throw new ArgumentNullException(nameof(zamykanieListu));
            _dodawanieListu = dodawanieListu;
            _historia = historia ?? throw new ArgumentNullException(nameof(historia));
            _manifest = manifest ?? throw new ArgumentNullException(nameof(manifest));
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            // Both settings sources are read before any account is selected, because the selection
            // below and later printing depend on them.
            _konta = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaOlza>(RodzajUstawienia.OlzaKonta);
            _ustawieniaWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuOlza>(UstawieniaWydrukuOlza.NAZWA_PLIKU);

            // Must exist before the default account is applied below, since WybranoKontoExecute
            // clears this collection.
            WyswietloneListy = new ObservableCollection<WyswietlanyListOlza>();

            Filtry = filtry ?? throw new ArgumentNullException(nameof(filtry));

            DostepneKonta = _konta.Konta.ToObservableCollection();
            // The first account marked as default is selected; if none is marked, the selection
            // stays null and every account-gated command remains disabled.
            WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            if (WybraneKonto != null && CanWybranoKontoExecute()) WybranoKontoExecute();

            // The download filter offers Wszystkie and BezManifestu; the chosen value is read from
            // Filtry when records are loaded.
            FiltrPobierania = new ObservableCollection<string>() { Wszystkie, BezManifestu };
            PrzypiszWszystkieFiltryDat();
            // Applies the date filter choice kept in Filtry, so DataOd and DataDo are set before
            // the first load.
            ZmienUstawienieDatyExecute(Filtry.OlzaWybranyFiltrDaty);
        }


        /// <summary>
        /// Raising the command names lets bindings pick up fresh command instances whose CanExecute
        /// reflects the new collection.
        /// </summary>
        public ObservableCollection<WyswietlanyListOlza> WyswietloneListy
        {
            get => _wyswietloneListy;
            private set
            {
                if (Equals(_wyswietloneListy, value)) return;
                _wyswietloneListy = value;
                OnPropertyChanged(nameof(WybranoKonto));
                OnPropertyChanged(nameof(PobierzListy));
                OnPropertyChanged(nameof(DrukujEtykietyZbiorczo));
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(GenerujDokumentPrzekazaniaPaczek));
                OnPropertyChanged(nameof(WyswietloneListy));
            }
        }
        private ObservableCollection<WyswietlanyListOlza> _wyswietloneListy;

        /// <summary>
        /// Drives the single-record print and delete commands, which are re-notified whenever the
        /// selection changes.
        /// </summary>
        public WyswietlanyListOlza WybranyList
        {
            get => _wybranyList;
            set
            {
                if (Equals(_wybranyList, value)) return;
                _wybranyList = value;
                OnPropertyChanged(nameof(WydrukWybranego));
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(WybranyList));
            }
        }
        private WyswietlanyListOlza _wybranyList;

        public ObservableCollection<KontoOlza> DostepneKonta
        {
            get => _dostepneKonta;
            private set
            {
                if (Equals(_dostepneKonta, value)) return;
                _dostepneKonta = value;
                OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
                OnPropertyChanged(nameof(DostepneKonta));
            }
        }
        private ObservableCollection<KontoOlza> _dostepneKonta;


        /// <summary>
        /// Every command that checks the account is re-notified here, so selecting or clearing an
        /// account enables or disables them all at once.
        /// </summary>
        public KontoOlza WybraneKonto
        {
            get => _wybraneKonto;
            set
            {
                if (Equals(_wybraneKonto, value)) return;
                _wybraneKonto = value;
                OnPropertyChanged(nameof(WybranoKonto));
                OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
                OnPropertyChanged(nameof(PobierzListy));
                OnPropertyChanged(nameof(WydrukWybranego));
                OnPropertyChanged(nameof(DrukujEtykietyZbiorczo));
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(DodajListReczny));
                OnPropertyChanged(nameof(GenerujDokumentPrzekazaniaPaczek));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }
        private KontoOlza _wybraneKonto;

        public ICommand WybranoKonto
            => new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);
        private bool CanWybranoKontoExecute() => WybraneKonto != null;
        /// <summary>
        /// Clears the grid so records loaded for a previous account are not shown under the new
        /// one; the user loads them again with PobierzListy.
        /// </summary>
        private void WybranoKontoExecute()
        {
            WyswietloneListy.Clear();
        }

        public ICommand OtworzUstawieniaWydruku
            => new RelayCommand(OtworzUstawieniaWydrukuExecute, () => true);
        private void OtworzUstawieniaWydrukuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.OlzaLogisticUstawieniaWydruku);
            var vm = new UstawieniaWydrukuOlzaViewModel(_bazaUstawienPlikowych);
            WindowService.ShowWindow(vm, "Wydruki");
            // Read again after the window returns, so the next print uses whatever was saved
            // there.
            _ustawieniaWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuOlza>(UstawieniaWydrukuOlza.NAZWA_PLIKU);
        }

        public ICommand OtowrzUstawieniaDostepu
            => new RelayCommand(OtowrzUstawieniaDostepuExecute, () => true);
        private void OtowrzUstawieniaDostepuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.OlzaLogisticUstawieniaKonta);
            var vm = new KontaOlzaViewModel(_bazaUstawien, MessageService);
            WindowService.ShowWindow(vm, "Konta");
            _konta = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaOlza>(RodzajUstawienia.OlzaKonta);
            // A new collection holds new account objects, so the previous selection must be
            // matched again by Id.
            DostepneKonta = _konta.Konta.ToObservableCollection();
            // If the selected account no longer exists after editing, FirstOrDefault yields null
            // and the account-gated commands become disabled.
            if (WybraneKonto != null) WybraneKonto = DostepneKonta.FirstOrDefault(x => x.Id == WybraneKonto.Id);
        }

        public ICommand PobierzListy
                    => new RelayCommand(PobierzListyExecute, CanPobierzListyExecute);
        private bool CanPobierzListyExecute()
            => WybraneKonto != null;

        private void PobierzListyExecute()
        {
            WyswietloneListy.Clear();
            // The filter string becomes two flags: for example, with BezManifestu chosen, the
            // first argument is false and the second true, together with the date range and the
            // account Id.
            var listy = _historia.GetListyOlza(Filtry.OlzaWybranyFiltrPobierania == BezNumeruListu, Filtry.OlzaWybranyFiltrPobierania == BezManifestu, DataOd, DataDo, WybraneKonto.Id);
            WyswietloneListy.AddRange(listy);
        }


        public ICommand WydrukWybranego
            => new RelayCommand(WydrukWybranegoExecute, CanWydrukWybranegoExecute);
        private bool CanWydrukWybranegoExecute()
            => WybraneKonto != null && WybranyList != null;
        private void WydrukWybranegoExecute()
            => WydrukujPojedynczy(WybranyList);


        public ICommand DrukujEtykietyZbiorczo
            => new RelayCommand(DrukujEtykietyZbiorczoExecute, () => true);
        /// <summary>
        /// Fails fast with a message when nothing is ticked; otherwise each ticked record is
        /// printed in turn.
        /// </summary>
        private void DrukujEtykietyZbiorczoExecute()
        {
            if (!WyswietloneListy.Where(x => x.Zaznaczony).ToList().Any())
            {
                MessageService.ShowError("Zaznacz przesyłki dla których mają być wydrukowane etykiety.");
                return;
            }

            // A failed label shows its own error inside WydrukujPojedynczy and the loop continues
            // with the next record.
            foreach (var list in WyswietloneListy.Where(x => x.Zaznaczony).ToList())
            {
                WydrukujPojedynczy(list);
            }
        }


        public ICommand UsunWybrany
            => new RelayCommand(UsunWybranyExecute, CanUsunWybranyExecute);
        private bool CanUsunWybranyExecute()
            => WybraneKonto != null && WybranyList != null;
        private void UsunWybranyExecute()
        {
            // The permission check runs before the confirmation question.
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.OlzaLogisticUsuwanieListu);
            var odp = MessageService.ShowQuestion("Czy na pewno usunąć zaznaczony list?");
            if (odp != MessageBoxResult.Yes) return;

            try
            {
                // The row leaves the grid only after the stored record is deleted; if deletion
                // throws, the row stays and the error is logged and shown.
                _historia.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego());
                WyswietloneListy.Remove(WybranyList);
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }


        public ICommand DodajListReczny
            => new RelayCommand(DodajListRecznyExecute, CanDodajListRecznyExecute);
        private bool CanDodajListRecznyExecute()
            => WybraneKonto != null;
        /// <summary>
        /// Builds a manual record from the selected account's data and passes it to the export
        /// service to be saved.
        /// </summary>
        private void DodajListRecznyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.OlzaLogisticDodawanieRecznego);
            var list = new ListOlza();
            list.ZapiszDaneRecznego(WybraneKonto);
            list.MetodaEksportu = MetodaEksportuEnum.Reczny;
            // The sender comes from the account's Nadawca through KlonujSerializujac rather than
            // by assigning the same object.
            list.Nadawca = WybraneKonto.Nadawca.KlonujSerializujac();
            // Defaults for a manual record: direct shipment type, no carrier and one parcel.
            list.TypPrzesylki = TypPrzesylkiOlza.Bezposredni;
            list.Przewoznik = null;
            list.LiczbaPaczek = 1;

            var serwis = new OlzaEksportService(WybraneKonto, _zapisywarkaDanychListu, _wyborOpakowan, _bazaUstawien, _bazaUstawienPlikowych, MessageService, WindowService, _dodawanieListu, SlownikPaczek, WyszukiwarkaKontrahentow, SlownikKrajow);

            serwis.ZapiszList(list, true, false);
        }

        public ICommand GenerujDokumentPrzekazaniaPaczek
            => new RelayCommand(GenerujDokumentPrzekazaniaPaczekExecute, CanGenerujDokumentPrzekazaniaPaczekExecute);
        /// <summary>
        /// Enabled whenever an account is chosen and the grid has rows. The execute method itself
        /// checks that at least one row is ticked.
        /// </summary>
        private bool CanGenerujDokumentPrzekazaniaPaczekExecute()
            => WybraneKonto != null && WyswietloneListy?.Any() == true;
        private void GenerujDokumentPrzekazaniaPaczekExecute()
        {
            // Only ticked rows go onto the document; with none ticked, the method shows an error
            // and stops before any number is taken.
            var zaznaczone = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (!zaznaczone.Any())
            {
                MessageService.ShowError("Zaznacz listy do załaczenia na manifeście.", "Przygotowanie manifestu");
                return;
            }

            var listyDoZestawienie = zaznaczone.ToList<IPozycjaZestawienia>();
            // The next document number is requested before the file is generated, because Generuj
            // needs it.
            var kolejnyNumerManifeu = _manifest.GenerujKolejnyNumerZestawienia();
            // Generuj returns the file to print and, through nazwaPlikuZestawienia, the file name
            // that is stored with each closed record; the document carries the account's sender
            // name and login and is written under the user's documents folder.
            var plik = ZestawienieService.Generuj(listyDoZestawienie, kolejnyNumerManifeu, out var nazwaPlikuZestawienia,
                WybraneKonto.Nadawca.Nazwa, WybraneKonto.Login, "DorvaTor2", Serializacja.GetKatalogAplikacji(MiejsceZapisu.TylkoMojeDokumentyUzytkownika));

            var idListowZestawienia = zaznaczone.Select(x => x.ID).ToList();
            // Only the date part is kept as the closing date, with no time of day.
            var dataZamkniecia = DateTime.Today;
            // Storage is updated first, and then the same file name and date are copied onto the
            // in-memory rows, so the grid matches the stored status without being reloaded.
            _zamykanieListu.SetStatusZamkniecia(idListowZestawienia, dataZamkniecia, nazwaPlikuZestawienia);

            foreach (var list in zaznaczone)
            {
                list.SetZamkniecie(nazwaPlikuZestawienia, dataZamkniecia);
            }

            // A notification listing the closed record Ids and the logged-in user is posted before
            // printing.
            Powiadomienia.DodajNowePrzygotowanieManifestu(idListowZestawienia, AdminPrefs.Instance.GetIdZalogowanego());
            // Whether the document goes to a printer, which printer and how many copies all come
            // from the print settings last read.
            Drukowanie.WydrukujDpp(plik, _ustawieniaWydruku.WysylajDppDoDrukarki, _ustawieniaWydruku.NazwaDrukarkiDpp, _ustawieniaWydruku.LiczbaKopiiDpp, AdminPrefs.Instance.ProgramDoWydruku);
        }


        public ICommand OtworzSlownikSposobowDostawy
            => new RelayCommand(OtworzSlownikSposobowDostawyExecute, () => true);
        private void OtworzSlownikSposobowDostawyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.OlzaLogisticUstawieniaSposobowDostawy);
            var vm = new SposobyDostawyOlzaLogisticViewModel(_bazaUstawien, MessageService, WindowService);
            WindowService.ShowWindow(vm, "Sposoby dostawy");
            // The information message appears only when the dictionary window reports that it
            // saved.
            if (vm.CzyZapisany) MessageService.ShowInformation("Zapisano ustawienia w bazie. Może być konieczność ponownego uruchamienia programu aby zmiany były widoczne.");
        }

        #region METODY POMOCNICZE
        /// <summary>
        /// Fetches the label from the Olza API for the record's IdOlza in the configured format,
        /// using the currently selected account.
        /// </summary>
        private void WydrukujPojedynczy(WyswietlanyListOlza list)
        {
            var serwis = WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance);
            var odpowiedz = new OlzaApiService(WybraneKonto).PobierzWydruk(list.IdOlza, _ustawieniaWydruku.Format);

            // An error status is shown together with the record number and the API response; any
            // other status sends the returned file to the label printer set in the print settings.
            if (odpowiedz.Status == StatusPobraniaEtykiety.Blad) WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException("Problem z wydrukiem etykiety dla paczki: " + list.NumerListu, odpowiedz));
            else serwis.Wydrukuj(odpowiedz.Plik, _ustawieniaWydruku.WysylajEtykieteDoDrukarki, _ustawieniaWydruku.NazwaDrukarkiEtykiet);
        }


        #endregion


    }
}
