/*
 * Edits the WZA carrier accounts stored in the current profile's settings, along with each
 * account's delivery services and their extra services. The constructor loads the settings and the
 * linked Allegro accounts. WybranoKontoExecute fills the saved-service list of the selected
 * account, and PobierzUslugi downloads the services available through its linked Allegro account.
 * Users copy services from the available lists into the saved lists, and every change is written
 * straight back onto the account or service object. PrzedZapisem persists everything as XML. Every
 * command property builds a new RelayCommand on each read, and the setters raise change
 * notifications for the command names so the view picks up fresh availability.
 */
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.ALLEGRO.OPERACJE;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.WZA.VIEWMODEL
{
    public class KontaWzaViewModel : UstawieniaZBazyViewModelBase
    {

        /// <summary>
        /// Profile settings store: it supplies the KontaWza settings in the constructor and
        /// receives them again, serialized, in PrzedZapisem.
        /// </summary>
        private readonly ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien _bazaUstawien;
        /// <summary>
        /// Source of the Allegro accounts: the list shown for linking and the account looked up by
        /// IdKontaAllegro. It is also passed to the WZA API factory as its token-saving interface.
        /// </summary>
        private readonly HistoriaAllegro _historiaAllegro;
        private readonly IMessageBoxService _messageService;

        /// <summary>
        /// The lists below come in pairs with a selected item for each. The Dostepne lists hold
        /// what was downloaded for the account or service. The Zapisane lists hold what is stored
        /// on the selected KontoWza or on the selected saved service.
        /// </summary>
        private ObservableCollection<KontoAllegro> _dostepneKontaAllegro;
        private KontaWza _ustawienia;
        private ObservableCollection<KontoWza> _konta;
        private KontoWza _wybraneKonto;
        private ObservableCollection<UslugaDostawyWza> _dostepneUslugiDostawy;
        private UslugaDostawyWza _wybranaUslugaDostawy;
        private ObservableCollection<UslugaDostawyWza> _zapisaneUslugiDostawy;
        private UslugaDostawyWza _wybranaZapisanaUslugaDostawy;
        private ObservableCollection<DostepnaUslugaDodatkowaWza> _dostepneUslugiDodatkoweDlaDostawy;
        private DostepnaUslugaDodatkowaWza _wybranaUslugaDodatkowaDlaDostawy;
        private ObservableCollection<DostepnaUslugaDodatkowaWza> _zapisaneUslugiDodatkoweDlaDostawy;
        private DostepnaUslugaDodatkowaWza _wybranaZapisanaUslugaDodatkowaDlaDostawy;

        public ObservableCollection<KontoAllegro> DostepneKontaAllegro
        {
            get { return _dostepneKontaAllegro; }
            set
            {
                // Assigning the same reference again returns early, so no notification is raised.
                if (Equals(_dostepneKontaAllegro, value)) return;
                _dostepneKontaAllegro = value;
                OnPropertyChanged(nameof(DostepneKontaAllegro));
            }
        }

        public KontaWza Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// Holds references to the same KontoWza objects as Ustawienia.Konta but as a separate
        /// collection. Adding or removing accounts reaches Ustawienia only when PrzedZapisem copies
        /// this collection back.
        /// </summary>
        public ObservableCollection<KontoWza> Konta
        {
            get { return _konta; }
            set
            {
                if (Equals(_konta, value)) return;
                _konta = value;

                // Each command getter returns a new RelayCommand. Raising a change for its name
                // makes bindings read a new command, whose canExecute is then evaluated against
                // the current state.
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(DodajNoweKonto));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(Konta));
            }
        }

        /// <summary>
        /// The setter only notifies. The saved services of the new account are loaded by
        /// WybranoKontoExecute, not here.
        /// </summary>
        public KontoWza WybraneKonto
        {
            get { return _wybraneKonto; }
            set
            {
                if (Equals(_wybraneKonto, value)) return;
                _wybraneKonto = value;

                OnPropertyChanged(nameof(CzyWybraneKonto));
                OnPropertyChanged(nameof(ZamienAdresyMiejscami));
                OnPropertyChanged(nameof(WybranoKonto));
                OnPropertyChanged(nameof(UstawDomyslne));
                OnPropertyChanged(nameof(UsunKonto));
                OnPropertyChanged(nameof(PobierzUslugi));
                OnPropertyChanged(nameof(DodajUslugeDostawy));
                OnPropertyChanged(nameof(DodajWszystkieUslugiDostawy));
                OnPropertyChanged(nameof(UsunUslugeDostawy));
                OnPropertyChanged(nameof(UsunWszystkieUslugiDostawy));
                OnPropertyChanged(nameof(WybraneKonto));

            }
        }



        /// <summary>
        /// Used by ZamienAdresyMiejscami as its canExecute and available to bindings that enable
        /// account-specific controls.
        /// </summary>
        public bool CzyWybraneKonto => WybraneKonto != null;



        public ObservableCollection<UslugaDostawyWza> DostepneUslugiDostawy
        {
            get { return _dostepneUslugiDostawy; }
            set
            {
                if (Equals(_dostepneUslugiDostawy, value)) return;
                _dostepneUslugiDostawy = value;

                // After a download, PobierzUslugi and DodajWszystkieUslugiDostawy must recheck
                // their conditions against the new list.
                OnPropertyChanged(nameof(PobierzUslugi));
                OnPropertyChanged(nameof(WybranoUsluge));
                OnPropertyChanged(nameof(DodajWszystkieUslugiDostawy));
                OnPropertyChanged(nameof(DostepneUslugiDostawy));
            }
        }

        public UslugaDostawyWza WybranaUslugaDostawy
        {
            get { return _wybranaUslugaDostawy; }
            set
            {
                if (Equals(_wybranaUslugaDostawy, value)) return;
                _wybranaUslugaDostawy = value;


                OnPropertyChanged(nameof(DodajUslugeDostawy));
                OnPropertyChanged(nameof(WybranaUslugaDostawy));
            }
        }

        public ObservableCollection<UslugaDostawyWza> ZapisaneUslugiDostawy
        {
            get { return _zapisaneUslugiDostawy; }
            set
            {
                if (Equals(_zapisaneUslugiDostawy, value)) return;
                _zapisaneUslugiDostawy = value;

                // Every command that depends on the saved services is re-notified, because removal
                // and bulk actions depend on this list being non-empty.
                OnPropertyChanged(nameof(PobierzUslugi));
                OnPropertyChanged(nameof(DodajUslugeDostawy));
                OnPropertyChanged(nameof(DodajWszystkieUslugiDostawy));
                OnPropertyChanged(nameof(UsunUslugeDostawy));
                OnPropertyChanged(nameof(UsunWszystkieUslugiDostawy));

                OnPropertyChanged(nameof(ZapisaneUslugiDostawy));
            }
        }

        public UslugaDostawyWza WybranaZapisanaUslugaDostawy
        {
            get { return _wybranaZapisanaUslugaDostawy; }
            set
            {
                if (Equals(_wybranaZapisanaUslugaDostawy, value)) return;
                _wybranaZapisanaUslugaDostawy = value;

                // WybranoUsluge is re-notified so the view can reload the extra-service lists for
                // the newly selected saved service.
                OnPropertyChanged(nameof(WybranoUsluge));
                OnPropertyChanged(nameof(UsunUslugeDostawy));
                OnPropertyChanged(nameof(DodajUsugeDodatkowa));
                OnPropertyChanged(nameof(UsunUslugeDodatkowa));
                OnPropertyChanged(nameof(WybranaZapisanaUslugaDostawy));
            }
        }

        public ObservableCollection<DostepnaUslugaDodatkowaWza> DostepneUslugiDodatkoweDlaDostawy
        {
            get { return _dostepneUslugiDodatkoweDlaDostawy; }
            set
            {
                if (Equals(_dostepneUslugiDodatkoweDlaDostawy, value)) return;
                _dostepneUslugiDodatkoweDlaDostawy = value;
                OnPropertyChanged(nameof(DostepneUslugiDodatkoweDlaDostawy));
            }
        }

        public DostepnaUslugaDodatkowaWza WybranaUslugaDodatkowaDlaDostawy
        {
            get { return _wybranaUslugaDodatkowaDlaDostawy; }
            set
            {
                if (Equals(_wybranaUslugaDodatkowaDlaDostawy, value)) return;
                _wybranaUslugaDodatkowaDlaDostawy = value;

                OnPropertyChanged(nameof(DodajUsugeDodatkowa));
                OnPropertyChanged(nameof(WybranaUslugaDodatkowaDlaDostawy));
            }
        }

        public ObservableCollection<DostepnaUslugaDodatkowaWza> ZapisaneUslugiDodatkoweDlaDostawy
        {
            get { return _zapisaneUslugiDodatkoweDlaDostawy; }
            set
            {
                if (Equals(_zapisaneUslugiDodatkoweDlaDostawy, value)) return;
                _zapisaneUslugiDodatkoweDlaDostawy = value;

                OnPropertyChanged(nameof(DodajUsugeDodatkowa));
                OnPropertyChanged(nameof(UsunUslugeDodatkowa));
                OnPropertyChanged(nameof(ZapisaneUslugiDodatkoweDlaDostawy));
            }
        }

        public DostepnaUslugaDodatkowaWza WybranaZapisanaUslugaDodatkowaDlaDostawy
        {
            get { return _wybranaZapisanaUslugaDodatkowaDlaDostawy; }
            set
            {
                if (Equals(_wybranaZapisanaUslugaDodatkowaDlaDostawy, value)) return;
                _wybranaZapisanaUslugaDodatkowaDlaDostawy = value;

                OnPropertyChanged(nameof(UsunUslugeDodatkowa));
                OnPropertyChanged(nameof(WybranaZapisanaUslugaDodatkowaDlaDostawy));
            }
        }

        public ICommand WybranoKonto
        {
            get
            {
                return new RelayCommand(
                    execute: WybranoKontoExecute,
                    canExecute: () =>
                    {
                        return true;
                    });
            }
        }

        /// <summary>
        /// Resets the service panels for the current account. With an account, the saved services
        /// come from its DostepneUslugi and the downloaded lists are emptied, so a new download is
        /// needed. With no account, every list becomes empty.
        /// </summary>
        public void WybranoKontoExecute()
        {
            if (WybraneKonto != null)
            {
                // Assigned first, so the notifications for the commands that depend on it fire
                // before the other lists are cleared.
                ZapisaneUslugiDostawy = WybraneKonto.DostepneUslugi.ToObservableCollection();

                DostepneUslugiDostawy = new ObservableCollection<UslugaDostawyWza>();
                DostepneUslugiDodatkoweDlaDostawy = new ObservableCollection<DostepnaUslugaDodatkowaWza>();
                ZapisaneUslugiDodatkoweDlaDostawy = new ObservableCollection<DostepnaUslugaDodatkowaWza>();
            }
            else
            {
                DostepneUslugiDostawy = new ObservableCollection<UslugaDostawyWza>();
                ZapisaneUslugiDostawy = new ObservableCollection<UslugaDostawyWza>();
                DostepneUslugiDodatkoweDlaDostawy = new ObservableCollection<DostepnaUslugaDodatkowaWza>();

                ZapisaneUslugiDodatkoweDlaDostawy = new ObservableCollection<DostepnaUslugaDodatkowaWza>();
            }

        }

        public ICommand UstawDomyslne
        {
            get
            {
                return new RelayCommand(
                    execute: UstawDomyslneExecute,
                    canExecute: CanUstawDomyslneExecute);
            }
        }

        /// <summary>
        /// Also serves as the guard for UstawDomyslneExecute, which reads WybraneKonto.Id.
        /// </summary>
        public bool CanUstawDomyslneExecute()
        {
            return WybraneKonto != null;
        }

        /// <summary>
        /// Leaves exactly one default account, matched by Id. Example: accounts with Ids A, B and C
        /// and B selected gives A false, B true and C false. Accounts that share one Id would all
        /// become default.
        /// </summary>
        public void UstawDomyslneExecute()
        {
            WybraneKonto.CzyDomyslne = true;
            for (int i = 0; i < Konta.Count; i++)
            {
                Konta[i].CzyDomyslne = Konta[i].Id == WybraneKonto.Id;
            }
        }

        public ICommand DodajNoweKonto
        {
            get
            {
                return new RelayCommand(
                    execute: DodajNoweKontoExecute,
                    canExecute: () =>
                    {
                        return true;
                    });
            }
        }

        /// <summary>
        /// Appends an account with a fresh 32-hex-digit Guid (format "N", no dashes) and selects
        /// it. New accounts always use the new API format.
        /// </summary>
        public void DodajNoweKontoExecute()
        {
            const bool nowyFormatApi = true;

            var nowe = new KontoWza()
            {
                Id = Guid.NewGuid().ToString("N"),
                CzyNoweAPI = nowyFormatApi
            };

            Konta.Add(nowe);
            // Selecting the new account raises the notifications, but its saved-service lists stay
            // as they were until WybranoKontoExecute runs.
            WybraneKonto = nowe;
        }

        public ICommand UsunKonto
        {
            get
            {
                return new RelayCommand(
                    execute: UsunKontoExecute,
                    canExecute: () =>
                    {
                        return WybraneKonto != null;
                    });
            }
        }

        /// <summary>
        /// Asks for confirmation, then removes the first account whose Id equals the selected one.
        /// WybraneKonto itself is not reassigned here.
        /// </summary>
        public void UsunKontoExecute()
        {
            var result = _messageService.Show($"Czy na pewno chcesz usunać konto:{Environment.NewLine}ID: {WybraneKonto.Id}{Environment.NewLine}Nazwa: {WybraneKonto.Nazwa}{Environment.NewLine}Uwaga: Po usunięciu konta nie będzie możliwości drukować przesyłek przygotowanych za jego pomocą.", "Usuwanie konta", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                for (int i = 0; i < Konta.Count; i++)
                {
                    // Matches by Id rather than by reference and stops at the first hit, so only
                    // one entry is removed.
                    if (Konta[i].Id == WybraneKonto.Id)
                    {
                        Konta.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        public ICommand PobierzUslugi
        {
            get
            {
                return new RelayCommand(execute: PobierzUslugiExecute, canExecute: CanPobierzUslugiExecute);
            }
        }

        /// <summary>
        /// Requires a selected account linked to an Allegro account. An IdKontaAllegro of 0 or less
        /// disables the download.
        /// </summary>
        private bool CanPobierzUslugiExecute()
        {
            return WybraneKonto != null && WybraneKonto.IdKontaAllegro > 0;
        }

        /// <summary>
        /// Downloads the services for the linked Allegro account and refreshes the saved ones from
        /// the result. Saved entries whose IdUslugi also appears in the download are updated
        /// through Aktualizuj. Entries missing from the download are listed, and the user can
        /// delete them. Any exception is logged and shown, and assignments made before it stay in
        /// place.
        /// </summary>
        private void PobierzUslugiExecute()
        {
            var konto = _historiaAllegro.PobierzKonto(WybraneKonto.IdKontaAllegro);
            // A linked id that no longer resolves to an Allegro account is reported, and nothing
            // else changes.
            if (konto == null)
            {
                _messageService.ShowError($"Powiązane konto Allegro o id '{WybraneKonto.IdKontaAllegro}' nie istnieje.", "Brak konta");
                return;
            }

            try
            {
                // The API variant is chosen by the account's CzyNoweAPI flag, and the Allegro
                // history object supplies the account's token storage.
                var metody = External.Allegro.WzaApiFactory.Get(konto, (IHisotoriaAllegroZapiszToken)_historiaAllegro, WybraneKonto.CzyNoweAPI);
                var uslugi = metody.PobierzUslugiWza();

                // An empty or null result leaves the previously downloaded list untouched.
                if (uslugi == null || uslugi.Any() == false)
                {
                    _messageService.ShowError($"Nie pobrano żadnych usług dla konta Allegro", "Pobieranie uslug");
                    return;
                }

                DostepneUslugiDostawy = uslugi.ToObservableCollection();
                // Both selections are cleared because they may refer to objects from the replaced
                // list.
                WybranaUslugaDostawy = null;
                WybranaZapisanaUslugaDostawy = null;

                // Example: saved IdUslugi 1, 2 and 5 with downloaded 1, 2 and 3. Services 1 and 2
                // are updated from their downloaded counterparts, and service 5 goes into
                // nieznaleziono.
                var nieznaleziono = new List<UslugaDostawyWza>();
                for (int i = 0; i < ZapisaneUslugiDostawy.Count; i++)
                {
                    var zapisana = ZapisaneUslugiDostawy[i];
                    var nowa = DostepneUslugiDostawy.FirstOrDefault(x => x.IdUslugi == zapisana.IdUslugi);
                    if (nowa == null)
                    {
                        nieznaleziono.Add(zapisana);
                    }
                    else
                    {
                        zapisana.Aktualizuj(nowa);
                    }
                }
                if (nieznaleziono != null && nieznaleziono.Any())
                {
                    var stringi = nieznaleziono.Select(x => x.ToString()).ToList();
                    var result = _messageService.ShowQuestion("Niektóre z dodanych usług nie są dostępne wśród pobranych usług powiązanych z tym kontem Allegro. Czy chcesz je usunąć?" + Environment.NewLine + Laczenie.ZlaczStringi(stringi, Environment.NewLine), "Usługi");
                    // If the answer is not Yes, unmatched services stay saved. Only after removal
                    // is the account's list rewritten.
                    if (result == MessageBoxResult.Yes)
                    {
                        foreach (var nieznaleziona in nieznaleziono)
                        {
                            ZapisaneUslugiDostawy.Remove(nieznaleziona);
                        }
                        ZapiszUslugiDlaKonta();
                    }
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(e);
            }
        }


        public ICommand WybranoUsluge
        {
            get
            {
                return new RelayCommand(
                    execute: WybranoUslugeExecute,
                    canExecute: () =>
                    {
                        return true;
                    });
            }
        }

        /// <summary>
        /// Fills the extra-service panels for the selected saved service. The saved extras come
        /// from the service itself. The available extras come from the downloaded service with the
        /// same IdUslugi, or are empty if nothing matching has been downloaded.
        /// </summary>
        public void WybranoUslugeExecute()
        {
            // With no saved service selected, both extra lists and both selections are cleared, so
            // stale extras from another service cannot be added or removed.
            if (WybranaZapisanaUslugaDostawy == null)
            {
                DostepneUslugiDodatkoweDlaDostawy = new ObservableCollection<DostepnaUslugaDodatkowaWza>();
                WybranaUslugaDodatkowaDlaDostawy = null;
                ZapisaneUslugiDodatkoweDlaDostawy = new ObservableCollection<DostepnaUslugaDodatkowaWza>();
                WybranaZapisanaUslugaDodatkowaDlaDostawy = null;
                return;
            }

            ZapisaneUslugiDodatkoweDlaDostawy = WybranaZapisanaUslugaDostawy.UslugiDodatkowe.ToObservableCollection();

            var metod = DostepneUslugiDostawy.FirstOrDefault(x => x.IdUslugi == WybranaZapisanaUslugaDostawy.IdUslugi);
            if (metod != null)
            {
                DostepneUslugiDodatkoweDlaDostawy = metod.UslugiDodatkowe.ToObservableCollection();
                return;
            }

            DostepneUslugiDodatkoweDlaDostawy = new ObservableCollection<DostepnaUslugaDodatkowaWza>();
        }

        public ICommand DodajUslugeDostawy
        {
            get
            {
                return new RelayCommand(
                    execute: DodajUslugeDostawyExecute,
                    canExecute: () =>
                    {
                        return WybranaUslugaDostawy != null;
                    });
            }
        }

        /// <summary>
        /// Copies the chosen downloaded service into the saved list unless one with the same
        /// IdUslugi is already there. The XML clone keeps the saved entry separate from the
        /// downloaded object. Its extras start empty so they can be picked one by one.
        /// </summary>
        public void DodajUslugeDostawyExecute()
        {
            var jestWybrana = ZapisaneUslugiDostawy.FirstOrDefault(x => x.IdUslugi == WybranaUslugaDostawy.IdUslugi);
            if (jestWybrana != null)
            {
                _messageService.ShowError("Usługa jest już wybrana. Nie można jej dodać ponownie.", "Dodawanie");
                return;
            }

            var nowa = SerializacjaXml.KlonujSerializujac(WybranaUslugaDostawy);
            nowa.UslugiDodatkowe = new List<DostepnaUslugaDodatkowaWza>();

            ZapisaneUslugiDostawy.Add(nowa);

            // The account's list is replaced with a snapshot of the saved collection. Without this
            // call the addition would not reach the KontoWza.
            ZapiszUslugiDlaKonta();
            // Selecting the new entry notifies the extra-service commands so extras can be added
            // to it.
            WybranaZapisanaUslugaDostawy = nowa;
        }

        public ICommand DodajWszystkieUslugiDostawy
        {
            get
            {
                return new RelayCommand(
                    execute: DodajWszystkieUslugiDostawyExecute,
                    canExecute: () =>
                    {
                        return DostepneUslugiDostawy?.Any() == true;
                    });
            }
        }

        /// <summary>
        /// Adds a clone of every downloaded service whose IdUslugi is not yet saved, then reports
        /// how many were added. Example: downloaded 1, 2 and 3 with 2 already saved adds 1 and 3,
        /// and the message shows 2.
        /// </summary>
        public void DodajWszystkieUslugiDostawyExecute()
        {
            if (DostepneUslugiDostawy == null || DostepneUslugiDostawy.Any() == false)
            {
                _messageService.ShowError("Brak dostępnych usług dostawy - pobierz je dla tego konta");
                return;
            }

            var dodane = new List<UslugaDostawyWza>();
            foreach (var dostepna in DostepneUslugiDostawy)
            {
                var jestWybrana = ZapisaneUslugiDostawy.FirstOrDefault(x => x.IdUslugi == dostepna.IdUslugi);
                if (jestWybrana == null)
                {
                    var nowa = SerializacjaXml.KlonujSerializujac(dostepna);
                    nowa.UslugiDodatkowe = new List<DostepnaUslugaDodatkowaWza>();

                    ZapisaneUslugiDostawy.Add(nowa);

                    // Runs after each addition, so the account's list matches the saved collection
                    // at every step.
                    ZapiszUslugiDlaKonta();

                    dodane.Add(nowa);
                }
            }
            _messageService.ShowInformation($"Dodano usług: {dodane.Count}");
        }

        public ICommand UsunUslugeDostawy
        {
            get
            {
                return new RelayCommand(
                    execute: UsunUslugeDostawyExecute,
                    canExecute: () =>
                    {
                        return WybranaZapisanaUslugaDostawy != null;
                    });
            }
        }

        /// <summary>
        /// Removes the selected saved service after confirmation. Its extras go with it, because
        /// they are stored on that service object.
        /// </summary>
        public void UsunUslugeDostawyExecute()
        {
            var result = _messageService.Show("Czy na pewno chcesz usunąć usługę " + WybranaZapisanaUslugaDostawy.NazwaUslugi + "?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            ZapisaneUslugiDostawy.Remove(WybranaZapisanaUslugaDostawy);

            ZapiszUslugiDlaKonta();
        }

        public ICommand UsunWszystkieUslugiDostawy
        {
            get
            {
                return new RelayCommand(
                    execute: UsunWszystkieUslugiDostawyExecute,
                    canExecute: () =>
                    {
                        return ZapisaneUslugiDostawy?.Any() == true;
                    });
            }
        }

        /// <summary>
        /// Clears every saved service for the account after confirmation and writes the empty list
        /// back to the account.
        /// </summary>
        public void UsunWszystkieUslugiDostawyExecute()
        {
            var result = _messageService.ShowQuestion("Czy na pewno chcesz usunąć wszystkie usługi?", "Usuwanie", MessageBoxButton.YesNo);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            ZapisaneUslugiDostawy.Clear();

            ZapiszUslugiDlaKonta();
        }

        public ICommand DodajUsugeDodatkowa
        {
            get
            {
                return new RelayCommand(
                    execute: DodajUsugeDodatkowaExecute,
                    canExecute: () =>
                    {
                        return WybranaUslugaDodatkowaDlaDostawy != null && WybranaZapisanaUslugaDostawy != null;
                    });
            }
        }

        /// <summary>
        /// Adds a clone of the chosen extra service to the selected saved service. Duplicates are
        /// detected by Nazwa, not by reference, so two extras with equal names can never both be
        /// saved.
        /// </summary>
        public void DodajUsugeDodatkowaExecute()
        {
            var jestWybrana = ZapisaneUslugiDodatkoweDlaDostawy.FirstOrDefault(x => x.Nazwa == WybranaUslugaDodatkowaDlaDostawy.Nazwa);
            if (jestWybrana != null)
            {
                _messageService.ShowError("Usługa " + WybranaUslugaDodatkowaDlaDostawy.Nazwa + " jest już dodana.", "Dodawanie");
                return;
            }

            var nowa = SerializacjaXml.KlonujSerializujac(WybranaUslugaDodatkowaDlaDostawy);

            ZapisaneUslugiDodatkoweDlaDostawy.Add(nowa);

            // Writes the updated extras list onto the selected saved service. That service is the
            // object held in the account's list, so the change is saved with the account.
            ZapiszUslugiDodatkoweDlaDostawy();
        }

        public ICommand UsunUslugeDodatkowa
        {
            get
            {
                return new RelayCommand(
                    execute: UsunUslugeDodatkowaExecute,
                    canExecute: () =>
                    {
                        return WybranaZapisanaUslugaDodatkowaDlaDostawy != null && WybranaZapisanaUslugaDostawy != null;
                    });
            }
        }

        /// <summary>
        /// Removes the selected extra from the selected saved service after confirmation, then
        /// writes the remaining extras back onto it.
        /// </summary>
        public void UsunUslugeDodatkowaExecute()
        {
            // The message also reads WybranaZapisanaUslugaDostawy, which the canExecute check also
            // tests.
            var result = _messageService.Show("Czy na pewno chcesz usunąć usługę " + WybranaZapisanaUslugaDodatkowaDlaDostawy.Nazwa + " dla umowy " + WybranaZapisanaUslugaDostawy.NazwaUslugi + "?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            ZapisaneUslugiDodatkoweDlaDostawy.Remove(WybranaZapisanaUslugaDodatkowaDlaDostawy);

            ZapiszUslugiDodatkoweDlaDostawy();
        }

        public ICommand ZamienAdresyMiejscami
        {
            get
            {
                return new RelayCommand(
                    execute: ZamienAdresyMiejscamiExecute,
                    canExecute: () => CzyWybraneKonto);
            }
        }

        /// <summary>
        /// Swaps the sender and pickup addresses of the selected account. Both are cloned before
        /// either is reassigned, so each property ends up with its own copy of the other's former
        /// value and no object is shared between them.
        /// </summary>
        private void ZamienAdresyMiejscamiExecute()
        {
            var miejscePobrania = SerializacjaXml.KlonujSerializujac(WybraneKonto.Nadawca);
            var miejscePodjecia = SerializacjaXml.KlonujSerializujac(WybraneKonto.MiejscePodjecia);

            WybraneKonto.Nadawca = miejscePodjecia;
            WybraneKonto.MiejscePodjecia = miejscePobrania;
        }

        /// <summary>
        /// Snapshot write-back shared by every change to the saved services. It expects
        /// WybraneKonto to be non-null.
        /// </summary>
        private void ZapiszUslugiDlaKonta()
        {
            WybraneKonto.DostepneUslugi = ZapisaneUslugiDostawy.ToList();
        }

        /// <summary>
        /// Counterpart for extras. It expects a selected saved service, which the canExecute checks
        /// of the calling commands require.
        /// </summary>
        private void ZapiszUslugiDodatkoweDlaDostawy()
        {
            WybranaZapisanaUslugaDostawy.UslugiDodatkowe = ZapisaneUslugiDodatkoweDlaDostawy.ToList();
        }

        /// <summary>
        /// Loads the WZA account settings for the current profile and selects the first account,
        /// which is null when there are none. It also lists the Allegro accounts available for
        /// linking and shows a notice when that list is empty.
        /// </summary>
        public KontaWzaViewModel(ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien bazaUstawien, IMessageBoxService messageService, HistoriaAllegro historiaAllegro)
        {
            _bazaUstawien = bazaUstawien;
            _messageService = messageService;
            _historiaAllegro = historiaAllegro;

            Ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaWza>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.WzaKonta);
            Konta = new ObservableCollection<KontoWza>(Ustawienia.Konta);
            WybraneKonto = Konta.FirstOrDefault();

            DostepneKontaAllegro = _historiaAllegro.PobierzKonta().ToObservableCollection();
            if (DostepneKontaAllegro.Any() == false)
            {
                _messageService.ShowInformation("Nie znaleziono żadnych kont dostępowych do API Allegro. Dodaj najpierw konta w zakładce ALLEGRO", "Brak kont");
            }
        }

        /// <summary>
        /// Hook from the settings base class that runs before saving. It copies the edited account
        /// list into Ustawienia, serializes the whole settings object to XML and returns whether
        /// the store accepted the update.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Konta = Konta.ToList();
            return _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.WzaKonta, SerializacjaXml.SerializeObjectToString(Ustawienia));
        }
    }
}
