/*
 * Manages Packeta shipping labels on screen: it picks an account, loads stored labels from history
 * by filter and date range, and prints or deletes them. It can also add a manual label through the
 * export service and fetch a label number from an external courier. The constructor loads the
 * profile's account settings and the file-based print settings. It then selects the default
 * account, which creates `_api`, the Packeta API client used by printing, deleting and courier
 * lookup. Each command property returns a new `RelayCommand` on every read. For that reason,
 * property setters raise change notifications for the commands whose availability depends on them,
 * so the view re-reads `CanExecute`.
 */
using DevExpress.Mvvm;
using DorvaTor.External.Packeta;
using DorvaTor.Model.COMON;
using System.Linq;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.View.PRZEWOZNIK.PACKETA
{
    /// <summary>
    /// Builds on the shared courier module base, which receives the message and window services,
    /// the dictionaries, the search, save and notification services, and provides the date filters
    /// and the filter names used here.
    /// </summary>
    public class ListyPacketaViewModel : ModulKurieraViewModelBase
    {


        #region pola 

        /// <summary>
        /// History store for Packeta labels: reads the label list, deletes a label and saves
        /// external courier data.
        /// </summary>
        private readonly IHistoriaPacketa _historia;
        private readonly IZmianaStatusuNaZamkniety _zamykanieListu;
        private readonly IHistoriaDodajList _dodawanieListu;
        private readonly IHistoriaManifest _historiaManifest;


        /// <summary>
        /// Account settings of the current profile. They are re-read after the accounts window so
        /// that `DostepneKonta` reflects edits.
        /// </summary>
        private KontaPacketa _ustawienia;

        /// <summary>
        /// Print settings read from a file (format, printer, whether to send to the printer). They
        /// are re-read after the print settings window so that later prints use the new values.
        /// </summary>
        private UstawieniaWydrukuPacketa _ustWydruku;

        /// <summary>
        /// Assigned only in `WybranoKontoExecute`. It stays unassigned until an account has been
        /// chosen, either in the constructor through the default account or by the `WybranoKonto`
        /// command.
        /// </summary>
        private PacketaApiService _api;

        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private readonly IZapisywanieDanychListu _zapisywarkaDanychListu;
        private readonly IPowiadomieniaService _powiadomienia;
        private readonly IWyborOpakowan _wyborOpakowan;
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly IBazaUstawien _bazaUstawien;
        private readonly MapowanieIdPacketa _mapowaniaId;
        #endregion
        #region konstruktor
 


        /// <summary>
        /// Every dependency except the window and message services is checked for null. The account
        /// and print settings must be loadable here, since the constructor reads
        /// `_ustawienia.Konta` straight away.
        /// </summary>
        public ListyPacketaViewModel(IHistoriaPacketa historia, FiltryAplikacji filtry,
           IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
           IZapisywanieDanychListu zapisywarkaDanychListu, IPowiadomieniaService powiadomienia, IWyborOpakowan wyborOpakowan,
           IBazaUstawienPlikowych bazaUstawienPlikowych, IBazaUstawien bazaUstawien,
           IZmianaStatusuNaZamkniety zamykanieListu, IHistoriaDodajList dodawanieListu,
           IHistoriaManifest historiaManifest,
           IHistoriaSlownikPaczek slownikPaczek, IHistoriaSlownikKrajow slownikKrajow) :
           base(messageService, windowService, slownikPaczek, wyszukiwarkaKontrahentow, zapisywarkaDanychListu, powiadomienia, bazaUstawien, slownikKrajow)
        {
            // The dictionaries go only to the base constructor and are later read back as
            // `SlownikPaczek` and `SlownikKrajow` when a manual label is built.
            if (slownikPaczek == null)
                throw new ArgumentNullException(nameof(slownikPaczek));
            if (slownikKrajow == null)
                throw new ArgumentNullException(nameof(slownikKrajow));
            this._historia = historia ?? throw new ArgumentNullException(nameof(historia));
            Filtry = filtry ?? throw new ArgumentNullException(nameof(filtry));

            // Stored as given, without a null check, though the base also receives them.
            this._windowService = windowService;
            this._messageService = messageService;
            this._wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow ?? throw new ArgumentNullException(nameof(wyszukiwarkaKontrahentow));
            this._zapisywarkaDanychListu = zapisywarkaDanychListu ?? throw new ArgumentNullException(nameof(zapisywarkaDanychListu));
            this._powiadomienia = powiadomienia ?? throw new ArgumentNullException(nameof(powiadomienia));
            this._wyborOpakowan = wyborOpakowan ?? throw new ArgumentNullException(nameof(wyborOpakowan));
            this._bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
 
            this._zamykanieListu = zamykanieListu ?? throw new ArgumentNullException(nameof(zamykanieListu));
            this._dodawanieListu = dodawanieListu ?? throw new ArgumentNullException(nameof(dodawanieListu));
            this._historiaManifest = historiaManifest ?? throw new ArgumentNullException(nameof(historiaManifest));
 
            this._bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));

            _ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaPacketa>(RodzajUstawienia.PacketaKonta);
            _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuPacketa>(UstawieniaWydrukuPacketa.NAZWA_PLIKU);

            _mapowaniaId = new MapowanieIdPacketa();
            // The first account marked as default becomes selected. If none is marked,
            // `WybraneKonto` stays null, no API client is created and the list and manual-add
            // commands are disabled.
            DostepneKonta = _ustawienia.Konta.ToObservableCollection();
            WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
            if (WybraneKonto != null && CanWybranoKontoExecute())
                WybranoKontoExecute();

            // These three option names are what `Filtry.PacketaFiltrPobierania` is compared
            // against in `PobierzListyExecute`.
            FiltrPobierania = new ObservableCollection<string>()
            {
                Wszystkie,
                BezNumeruListu,
                BezManifestu
            };


      
            // Fills the date filter choices first, then applies the date filter saved in the
            // application filters, which sets `DataOd` and `DataDo` for loading.
            PrzypiszWszystkieFiltryDat();
            ZmienUstawienieDatyExecute(Filtry.PacketaFiltrDaty);
        }

        #endregion
        #region właściwości

        private bool _czySrodowiskoTestowe;
        /// <summary>
        /// Plain notifying flag; nothing in this class reads it.
        /// </summary>
        public bool CzySrodowiskoTestowe
        {
            get => _czySrodowiskoTestowe;
            set
            {
                if (_czySrodowiskoTestowe == value)
                    return;
                _czySrodowiskoTestowe = value;
                OnPropertyChanged(nameof(CzySrodowiskoTestowe));
            }
        }

        private ObservableCollection<WyswietlanyListPacketa> _wyswietloneListy;

        public ObservableCollection<WyswietlanyListPacketa> WyswietloneListy
        {
            get => _wyswietloneListy;
            // Besides its own name, it notifies the print-selected and delete commands so the view
            // re-evaluates them against the new collection.
            private set
            {
                if (Equals(_wyswietloneListy, value))
                    return;
                _wyswietloneListy = value;
                OnPropertyChanged(nameof(WydrukZaznaczonych));
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(WyswietloneListy));
            }
        }

        private WyswietlanyListPacketa _wybranyList;

        public WyswietlanyListPacketa WybranyList
        {
            get => _wybranyList;
            // Selection drives printing, deleting and the courier lookup, so all three commands
            // are re-announced on change.
            set
            {
                if (Equals(_wybranyList, value))
                    return;
                _wybranyList = value;
                OnPropertyChanged(nameof(WydrukWybranego));
                OnPropertyChanged(nameof(UsunWybrany));
                OnPropertyChanged(nameof(PobierzDaneZewnetrznegoKuriera));
                OnPropertyChanged(nameof(WybranyList));
            }
        }

        private ObservableCollection<KontoPacketa> _dostepneKonta;

        public ObservableCollection<KontoPacketa> DostepneKonta
        {
            get => _dostepneKonta;
            private set
            {
                if (Equals(_dostepneKonta, value))
                    return;
                _dostepneKonta = value;
                OnPropertyChanged(nameof(DostepneKonta));
            }
        }

        private KontoPacketa _wybraneKonto;

        /// <summary>
        /// Changing the account does not rebuild `_api` by itself. Only running `WybranoKonto`
        /// clears the list and creates a client for the new account.
        /// </summary>
        public KontoPacketa WybraneKonto
        {
            get => _wybraneKonto;
            set
            {
                if (Equals(_wybraneKonto, value))
                    return;
                _wybraneKonto = value;
                OnPropertyChanged(nameof(WybranoKonto));
                OnPropertyChanged(nameof(PobierzListy));
                OnPropertyChanged(nameof(DodajListReczny));
                OnPropertyChanged(nameof(WybraneKonto));
            }
        }

        #endregion
        #region komendy

        #region WybranoKonto

        public ICommand WybranoKonto => new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);

        private bool CanWybranoKontoExecute() => WybraneKonto != null;

        /// <summary>
        /// Clears the displayed labels, since they belonged to the previous account, before
        /// switching the API client. The fallback to an empty `KontoPacketa` is reached only when
        /// called without a selected account.
        /// </summary>
        private void WybranoKontoExecute()
        {
            WyswietloneListy = new ObservableCollection<WyswietlanyListPacketa>();
            _api = WybraneKonto != null ? new PacketaApiService(WybraneKonto) :
                new PacketaApiService(new KontoPacketa());
        }

        #endregion

        #region OtworzUstawieniaWydruku

        public ICommand OtworzUstawieniaWydruku => new RelayCommand(OtworzUstawieniaWydrukuExecute, CanOtworzUstawieniaWydrukuExecute);

        private bool CanOtworzUstawieniaWydrukuExecute()
        {
            return true;
        }

        /// <summary>
        /// The permission check runs before the window is built.
        /// </summary>
        private void OtworzUstawieniaWydrukuExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PacketaUstawieniaWydruku);
            UstawieniaWydrukuPacketaViewModel vm = new UstawieniaWydrukuPacketaViewModel(_bazaUstawienPlikowych);
            _windowService.ShowWindow(vm, "Ust. wydruku");
            // Reloads the print settings after the window call so the new format and printer are
            // used by `WydrukPojedynczy`.
            _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuPacketa>(UstawieniaWydrukuPacketa.NAZWA_PLIKU);
        }

        #endregion

        #region OtworzUstawieniaDostepu

        public ICommand OtworzUstawieniaDostepu => new RelayCommand(OtworzUstawieniaDostepuExecute, CanOtworzUstawieniaDostepuExecute);

        private bool CanOtworzUstawieniaDostepuExecute()
        {
            return true;
        }

        private void OtworzUstawieniaDostepuExecute()
        {
            // The permission check runs before the accounts window opens.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PacketaUstawieniaKonta);
            KontaPacketaViewModel vm = new KontaPacketaViewModel(_bazaUstawien,_messageService);
            _windowService.ShowWindow(vm, "Konta");
            // Reloads the accounts after editing. `WybraneKonto` is left as it was, so it can
            // refer to an object not present in the new collection.
            _ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaPacketa>(RodzajUstawienia.PacketaKonta);
            DostepneKonta = _ustawienia.Konta.ToObservableCollection();
        }

        #endregion

        #region PobierzListy

        public ICommand PobierzListy => new RelayCommand(PobierzListyExecute, () => WybraneKonto != null);

        /// <summary>
        /// The filter name becomes two flags. For example, `BezNumeruListu` gives (true, false),
        /// `BezManifestu` gives (false, true) and `Wszystkie` gives (false, false). History is then
        /// queried with the date range and the selected account's `Id`.
        /// </summary>
        private void PobierzListyExecute()
        {
            WyswietloneListy = new ObservableCollection<WyswietlanyListPacketa>();

            var listy = _historia.GetListyPacketa
            (Filtry.PacketaFiltrPobierania == BezNumeruListu, Filtry.PacketaFiltrPobierania == BezManifestu, DataOd, DataDo, WybraneKonto.Id);


            WyswietloneListy = listy.ToObservableCollection();
        }

        #endregion
        #region WydrukWybranego

        public ICommand WydrukWybranego => new RelayCommand(WydrukWybranegoExecute, CanWydrukWybranegoExecute);

        private bool CanWydrukWybranegoExecute() => WybranyList != null;

        private void WydrukWybranegoExecute()
        {
            WydrukPojedynczy(new List<WyswietlanyListPacketa> { WybranyList });
        }

        #endregion

        #region WydrukZaznaczonych

        public ICommand WydrukZaznaczonych => new RelayCommand(WydrukZaznaczonychExecute, CanWydrukZaznaczonychExecute);

        /// <summary>
        /// The command is available whenever a collection exists. The case where nothing is ticked
        /// is handled inside `Execute` with an error message.
        /// </summary>
        private bool CanWydrukZaznaczonychExecute() => WyswietloneListy != null;

        private void WydrukZaznaczonychExecute()
        {
            // Only rows ticked through `Zaznaczony` are printed, in their display order.
            var listaDoWydruku = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
            if (!listaDoWydruku.Any())
            {
                _messageService.ShowError("Najpierw zaznacz pozycje do wydruku.", "Drukowanie LP");
                return;
            }
            else
                WydrukPojedynczy(listaDoWydruku);

        }

        #endregion

        #region UsunWybrany

        public ICommand UsunWybrany => new RelayCommand(UsunWybranyExecute, CanUsunWybranyExecute);

        private bool CanUsunWybranyExecute() => WybranyList != null;

        private void UsunWybranyExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PacketaUsuniecieListu);

            // Declining the confirmation leaves both Packeta and the local database untouched.
            if (_messageService.ShowQuestion($"Czy chcesz usunąć list {WybranyList.IdPaczki}?", "Usuwanie") != MessageBoxResult.Yes)
                return;
 
            // Because of short-circuit evaluation, the second question is asked only when the API
            // reports that it did not delete. The user can then remove the label locally only, or
            // stop with "No".
            if (!_api.UsunList(WybranyList.IdPaczki).CzyUsunieto &&  _messageService.ShowQuestion($"Nie udało się usunąć listu z systemu Packety. Czy chcesz usunąć z bazy programu?") != MessageBoxResult.Yes)
                return;
            
            // Local deletion uses the database `ID` and the logged-in user's id, while the API
            // call above uses the parcel id `IdPaczki`.
            _historia.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego());
            // Removing the row from the observable collection updates the grid at once;
            // `WybranyList` itself is not reset.
            WyswietloneListy.Remove(WybranyList);
        
        }

        #endregion

        #region DodajListRęczny

        public ICommand DodajListReczny => new RelayCommand(DodajListRecznyExecute, CanDodajListRecznyExecute);

        private bool CanDodajListRecznyExecute() => WybraneKonto != null;

        private void DodajListRecznyExecute()
        {
            // The permission check runs before any dialog.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PacketaDodanieRecznego);

            // The user chooses an export method allowed for the Packetery interface. Cancelling,
            // or choosing `Brak`, ends without creating anything.
            var metodyInt = MetodyEksportu.Instance.GetMetodyInterfejsu(InterfejsPrzewoznika.Packetery);
            var wybierzMetodeEksportu = new View.COMMON.OKNA_ZAPYTAN.WybierzMetodeEksportu(WindowService);
            var metoda = wybierzMetodeEksportu.Wybierz(metodyInt, "List ręczny");
            if (metoda == null || metoda.Metoda == MetodaEksportuEnum.Brak)
                return;
            DaneZrodla.Reczne();

            // The new label takes the account data, the chosen export method and the account's
            // shop name before it is handed to the export service.
            var listRecznie = new ListPacketa();
            listRecznie.ZapiszDaneRecznego(WybraneKonto);
            listRecznie.MetodaEksportu = metoda.Metoda;
            listRecznie.NazwaSklepu = WybraneKonto.NazwaSklepu;
            // The export service is built per call with the selected account and the current print
            // settings, so settings changed earlier in the session apply.
            var service = new PacketaEksporService(WybraneKonto, _zapisywarkaDanychListu, _wyborOpakowan, _bazaUstawien,
                _bazaUstawienPlikowych, _messageService, _windowService, _dodawanieListu,
                SlownikPaczek, _wyszukiwarkaKontrahentow, SlownikKrajow, _ustWydruku);
            // The saved label is not added to `WyswietloneListy`; it appears after the labels are
            // loaded again.
            service.ZapiszList(listRecznie, true, false);
        }

        #endregion

        #region PobierzDaneZewnetrznegoKuriera

        /// <summary>
        /// Enabled only for a selected label that has no number yet, since external courier data
        /// replaces the missing number.
        /// </summary>
        public ICommand PobierzDaneZewnetrznegoKuriera => new RelayCommand(PobierzDaneZewnetrznegoKurieraExecute, () => WybranyList != null && string.IsNullOrWhiteSpace(WybranyList.NumerListu));

        private void PobierzDaneZewnetrznegoKurieraExecute()
        {
            // Repeats the `CanExecute` rule in case the command runs without that check.
            if (!string.IsNullOrWhiteSpace(WybranyList.NumerListu))
            {
                _messageService.ShowError("List posiada już numer. Nie można pobierać danych kuriera zewnętrznego.");
                return;
            }

            try
            {
                // A null result means Packeta returned neither courier data nor an error for this
                // parcel.
                var dane = _api.PobierzDaneListuKuriera(WybranyList.IdPaczki);
                if (dane == null)
                {
                    _messageService.ShowError("Nie znaleziono danych zewnętrznego kuriera, ani nie odnotowano błędów dotyczących przesyłki  .");
                    return;
                }
                // The data is persisted to history first, then copied onto the displayed row, so
                // the grid shows the number only after a successful save.
                _historia.ZapiszDaneKurieraPacketa(WybranyList.ID, dane, AdminPrefs.Instance.GetIdZalogowanego());
                WybranyList.ZapiszDaneZewnetrznegoKuriera(dane);
                _messageService.ShowInformation("Pobrano numer listu: " + dane.NumerListu);
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        #endregion

        #endregion
        #region metody prywatne
        /// <summary>
        /// Fetches and prints labels one by one in the given order, using the format, printer and
        /// send-to-printer flag from `_ustWydruku`. For example, with three labels where the second
        /// fails, an error is shown and the user is asked whether to continue; "No" skips the
        /// third. If the last one fails, only the error is shown, since nothing remains to ask
        /// about.
        /// </summary>
        private void WydrukPojedynczy(List<WyswietlanyListPacketa> listaDoWydruku)
        {
            // One printing service is obtained per call and reused for every label in the batch.
            var wydruki = WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance);
            for (int i = 0; i < listaDoWydruku.Count; i++)
            {
                var list = listaDoWydruku[i];
                var etykieta = _api.PobierzEtykiete(list.IdPaczki, list.MetodaEksportu,
                  list.IdZewnetrznegoKuriera, _ustWydruku.Format);
                if (etykieta.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    wydruki.Wydrukuj(etykieta.Plik, _ustWydruku.WysylajEtykieteDoDrukarki, _ustWydruku.NazwaDrukarkiEtykiet);
                }
                else
                {
                    WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException($"Podczas wydruku listu {list} wystąpiły błędy", etykieta));
                    // No question after the last label, because there is nothing left to continue
                    // with.
                    if (i < listaDoWydruku.Count - 1)
                        if (_messageService.ShowQuestion("Czy kontynuować drukowanie>", "Drukowanie") != MessageBoxResult.Yes)
                            return;
                }

            }
        }
        #endregion 

    }
}
