/*
 * Lets the user edit a task group definition: a list of tasks, each with a kind (RodzajZadania)
 * and a kind-specific settings object. The constructor takes the group and exposes its task list
 * as an observable collection. The add and remove commands change only that collection, and the
 * configure command opens a settings dialog that depends on the selected task's kind. Changes
 * reach Definicja.Zadania only when PrzedZapisem copies the collection back, so that call must
 * come before the group is stored.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Automat.MODEL;
using DorvaTor.Automat.MODEL.OPERACJE;
using DorvaTor.Automat.MODEL.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.SUBIEKT_GT.WYDANIA;
using DorvaTor.SUBIEKT_NEXO;
using DorvaTor.SUBIEKT_NEXO.WYDANIA;
using DorvaTor.View.Etykietator.STATUSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.WFMAG.VIEW;

namespace DorvaTor.Automat.VIEW
{
    public class EdycjaDefinicjiGrupyZadanViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Opens the modal windows for choosing a new task kind and for the per-kind settings
        /// dialogs; CzyZapisany is read right after ShowWindow returns.
        /// </summary>
        private readonly IWindowService _windowService;
        /// <summary>
        /// Used for the delete confirmation and passed on to the settings dialogs and to
        /// KonfiguracjaPropertyGrid.
        /// </summary>
        private readonly IMessageBoxService _messageService;
        private readonly IBazaUstawien _bazaUstawien;

        /// <summary>
        /// Group being edited; it holds the result of KlonujSerializujac called on the constructor
        /// argument, not that argument itself.
        /// </summary>
        private DefinicjaGrupyZadan _definicja;
        /// <summary>
        /// Working task list bound to the view; it is separate from Definicja.Zadania until
        /// PrzedZapisem runs.
        /// </summary>
        private ObservableCollection<DefinicjaZadania> _definicjeZadan;
        /// <summary>
        /// Task picked in the view; null disables the remove and configure commands.
        /// </summary>
        private DefinicjaZadania _wybraneZadanie;

        /// <summary>
        /// Settings edits go into the object returned by KlonujSerializujac, and the task
        /// collection is built from that object's Zadania, so both must be set in this order.
        /// </summary>
        public EdycjaDefinicjiGrupyZadanViewModel(DefinicjaGrupyZadan definicjaGrupy,
            IWindowService windowService,
            IMessageBoxService messageService,
            IBazaUstawien bazaUstawien)
        {
            _windowService = windowService;
            _messageService = messageService;
            _bazaUstawien = bazaUstawien;

            Definicja = definicjaGrupy.KlonujSerializujac();

            DefinicjeZadan = Definicja.Zadania.ToObservableCollection();
        }

        public DefinicjaGrupyZadan Definicja
        {
            get => _definicja;
            set
            {
                // Replacing the group also announces the commands and the task list, so bindings
                // read them again.
                if (Equals(_definicja, value)) return;
                _definicja = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(DodajZadanie));
                OnPropertyChanged(nameof(UsunZadanie));
                OnPropertyChanged(nameof(DefinicjeZadan));
            }
        }

        public ObservableCollection<DefinicjaZadania> DefinicjeZadan
        {
            get => _definicjeZadan;
            set
            {
                // The command getters return a new RelayCommand on each read, so announcing them
                // here makes the view fetch fresh commands for the new collection.
                if (Equals(_definicjeZadan, value)) return;
                _definicjeZadan = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(DodajZadanie));
                OnPropertyChanged(nameof(UsunZadanie));
                OnPropertyChanged(nameof(DefinicjeZadan));
            }
        }

        public DefinicjaZadania WybraneZadanie
        {
            get => _wybraneZadanie;
            set
            {
                // Announcing UsunZadanie and KonfiguracjaZadania makes the view rebuild them, so
                // their WybraneZadanie != null checks are evaluated again for the new selection.
                if (Equals(_wybraneZadanie, value)) return;
                _wybraneZadanie = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(UsunZadanie));
                OnPropertyChanged(nameof(KonfiguracjaZadania));
                OnPropertyChanged(nameof(WybraneZadanie));
            }
        }

        public ICommand DodajZadanie
        {
            get
            {
                // The can-execute check always returns true, so a task can be added at any time.
                return new RelayCommand(
                    DodajZadanieExecute,
                    () => true);
            }
        }

        private void DodajZadanieExecute()
        {
            // Builds the list of RodzajZadania values with their descriptions for the selector
            // window.
            var dostepneZadania = EnumExtension.GetWartosciZOpisem<RodzajZadania>();
            var selektor =
                new WybierzWartoscEnumViewModel("Wybierz rodzaj zadania, które chcesz dodać", "Nowe zadanie",
                    dostepneZadania);
            _windowService.ShowWindow(selektor, "Nowe zadanie");
            // If the selector was closed without saving, nothing is added.
            if (!selektor.CzyZapisany)
                return;
            // Casts the chosen EnumValue back to RodzajZadania; the new task starts without
            // settings, and KonfiguracjaZadania fills in defaults when it is first opened.
            var zadanie = new DefinicjaZadania((RodzajZadania) selektor.WybranaWartosc.EnumValue);
            DefinicjeZadan.Add(zadanie);
        }

        public ICommand UsunZadanie
        {
            get
            {
                return new RelayCommand(
                    UsunZadanieExecute,
                    () => WybraneZadanie != null);
            }
        }

        private void UsunZadanieExecute()
        {
            // Only an explicit Yes deletes; any other answer leaves the list unchanged.
            if (_messageService.ShowQuestion("Czy na pewno usunąć zadanie?", "Usuwanie") != MessageBoxResult.Yes)
                return;
            DefinicjeZadan.Remove(WybraneZadanie);
            // Clearing the selection disables the remove and configure commands until another task
            // is picked.
            WybraneZadanie = null;
        }

        public ICommand KonfiguracjaZadania
        {
            get
            {
                return new RelayCommand(
                    KonfiguracjaZadaniaExecute,
                    () => WybraneZadanie != null);
            }
        }

        /// <summary>
        /// Each case builds default settings of the type for the selected kind, with a new Guid in
        /// "N" format (32 hex digits, no hyphens) and RodzajZadania set. If the task already has
        /// settings, they replace the defaults through an as-cast. Example: a new
        /// SubiektGtPrzeniesienieStatusu task whose dialog is cancelled keeps Ustawienia null, so
        /// the next opening builds defaults with a different Guid.
        /// </summary>
        private void KonfiguracjaZadaniaExecute()
        {
            var rodzajZadania = WybraneZadanie.Rodzaj;
            switch (rodzajZadania)
            {
                case RodzajZadania.AktualizacjaStatusowLogistycznych:
                {
                    var ustawieniaDomyslne = new AktualizacjaStatusowLogistycznychUstawienia()
                    {
                        Guid = Guid.NewGuid().ToString("N"),
                        RodzajZadania = rodzajZadania,
                    };
                    // Existing settings win over the defaults just built.
                    if (WybraneZadanie.Ustawienia != null)
                        ustawieniaDomyslne = WybraneZadanie.Ustawienia as AktualizacjaStatusowLogistycznychUstawienia;
                    // Property-grid cases pass the grid's result straight to AktualizujUstawienia;
                    // CzyZapisany is not checked here.
                    var ustawienia =
                        (AktualizacjaStatusowLogistycznychUstawienia) KonfiguracjaPropertyGrid(ustawieniaDomyslne,
                            "Ust. aktualizacji statusów", _messageService);
                    WybraneZadanie.AktualizujUstawienia(ustawienia);
                }
                    break;
                case RodzajZadania.SubiektGtPrzeniesienieStatusu:
                {
                    var ustawieniaDomyslne = new PrzeniesienieStatusowDoSubiektaGtUstawienia()
                    {
                        Guid = Guid.NewGuid().ToString("N"),
                        RodzajZadania = rodzajZadania,
                    };
                    if (WybraneZadanie.Ustawienia != null)
                        ustawieniaDomyslne = WybraneZadanie.Ustawienia as PrzeniesienieStatusowDoSubiektaGtUstawienia;
                    // The dialog edits the inner Ustawienia of the KlonujSerializujac result, and
                    // only on save is it put on the task.
                    var ustawienia = ustawieniaDomyslne.KlonujSerializujac();
                    // Reads the Subiekt GT database configuration each time the dialog opens and
                    // builds a service from it for the view model.
                    var okno = new UstawieniaPrzenoszeniaStatusowSubiektGtViewModel(new SubiektGTService(KonfiguracjaBazySubiektGT.Odczytaj()), _windowService,
                        _messageService, ustawienia.Ustawienia);
                    _windowService.ShowWindow(okno, "Status > Subiekt GT");
                    if (okno.CzyZapisany)
                    {
                        ustawienia.Ustawienia = okno.Ustawienia;
                        // Assigns Ustawienia directly instead of calling AktualizujUstawienia as
                        // the property-grid cases do.
                        WybraneZadanie.Ustawienia = ustawienia;
                    }
                }
                    break;
                case RodzajZadania.WfMagPrzeniesienieStatusu:
                {
                    var ustawieniaDomyslne = new PrzeniesienieStatusowDoWfMagUstawienia()
                    {
                        Guid = Guid.NewGuid().ToString("N"),
                        RodzajZadania = rodzajZadania,
                    };
                    if (WybraneZadanie.Ustawienia != null)
                        ustawieniaDomyslne = WybraneZadanie.Ustawienia as PrzeniesienieStatusowDoWfMagUstawienia;
                    // Same pattern as the Subiekt GT case: edit the result of KlonujSerializujac
                    // and write back only if saved.
                    var ustawienia = ustawieniaDomyslne.KlonujSerializujac();
                    var okno = new UstawieniaPrzenoszeniaStatusowWfMagViewModel(_windowService, _messageService,
                        ustawienia.Ustawienia);
                    _windowService.ShowWindow(okno, "Status > WAPRO MAG");
                    if (okno.CzyZapisany)
                    {
                        ustawienia.Ustawienia = okno.Ustawienia;
                        WybraneZadanie.Ustawienia = ustawienia;
                    }
                }
                    break;
                case RodzajZadania.EtykietaPrzeniesienieStatusow:
                {
                    var ustawieniaDomyslne = new PrzeniesienieStatusowDoEtykietyUstawienia()
                    {
                        Guid = Guid.NewGuid().ToString("N"),
                        RodzajZadania = rodzajZadania,
                    };
                    if (WybraneZadanie.Ustawienia != null)
                        ustawieniaDomyslne = WybraneZadanie.Ustawienia as PrzeniesienieStatusowDoEtykietyUstawienia;
                    // The label dialog's view model gets only the message service and the inner
                    // settings.
                    var ustawienia = ustawieniaDomyslne.KlonujSerializujac();
                    var okno = new PrzenoszenieStatusuUstawieniaViewModel(_messageService, ustawienia.Ustawienia);
                    _windowService.ShowWindow(okno, "Status > WAPRO MAG");
                    if (okno.CzyZapisany)
                    {
                        ustawienia.Ustawienia = okno.Ustawienia;
                        WybraneZadanie.Ustawienia = ustawienia;
                    }
                }
                    break;
                case RodzajZadania.OrlenPaczkaAktualizacjaPunktow:
                {
                    var ustawieniaDomyslne = new AktualizacjaPunktowOrlenUstawienia()
                    {
                        Guid = Guid.NewGuid().ToString("N"),
                        RodzajZadania = rodzajZadania,
                    };
                    if (WybraneZadanie.Ustawienia != null)
                        ustawieniaDomyslne = WybraneZadanie.Ustawienia as AktualizacjaPunktowOrlenUstawienia;
                    // The generic window shows the KlonujSerializujac result; WyswietlanyObiekt is
                    // cast back to the settings type only when saved.
                    var ustawienia =
                        new GeneryczneOknoViewModel(ustawieniaDomyslne.KlonujSerializujac());
                    _windowService.ShowWindow(ustawienia, "Akt. pkt. Orlen");
                    if (ustawienia.CzyZapisany)
                    {
                        WybraneZadanie.AktualizujUstawienia((AktualizacjaPunktowOrlenUstawienia) ustawienia.WyswietlanyObiekt);
                    }
                }
                    break;
                case RodzajZadania.PocztaPolskaAktualizacjaPlacowek:
                {
                    var ustawieniaDomyslne = new AktualizacjaPlacowekPocztyUstawienia()
                    {
                        Guid = Guid.NewGuid().ToString("N"),
                        RodzajZadania = rodzajZadania,
                    };
                    if (WybraneZadanie.Ustawienia != null)
                        ustawieniaDomyslne = WybraneZadanie.Ustawienia as AktualizacjaPlacowekPocztyUstawienia;
                    // Same generic-window pattern as the Orlen case, with the post-office settings
                    // type.
                    var ustawienia =
                        new GeneryczneOknoViewModel(ustawieniaDomyslne.KlonujSerializujac());
                    _windowService.ShowWindow(ustawienia, "Akt. pkt. Poczty");
                    if (ustawienia.CzyZapisany)
                    {
                        WybraneZadanie.AktualizujUstawienia((AktualizacjaPlacowekPocztyUstawienia) ustawienia.WyswietlanyObiekt);
                    }
                }
                    break;
                case RodzajZadania.CzyszczenieBazy:
                {
                    var ustawieniaDomyslne = new CzyszczenieBazyUstawienia()
                    {
                        Guid = Guid.NewGuid().ToString("N"),
                        RodzajZadania = rodzajZadania,
                    };
                    if (WybraneZadanie.Ustawienia != null)
                        ustawieniaDomyslne = WybraneZadanie.Ustawienia as CzyszczenieBazyUstawienia;
                    // Cleanup parameters are edited in the property grid, and the result is
                    // applied without a CzyZapisany check.
                    var ustawienia = (CzyszczenieBazyUstawienia) KonfiguracjaPropertyGrid(ustawieniaDomyslne,
                        "Parametry czyszczenia", _messageService);
                    WybraneZadanie.AktualizujUstawienia(ustawienia);
                }
                    break;
                case RodzajZadania.SubiektGtStatusWydania:
                {
                    var ustawieniaDomyslne = new PrzeniesienieStatusuWydaniaDoSubiektaGtUstawienia()
                    {
                        Guid = Guid.NewGuid().ToString("N"),
                        RodzajZadania = rodzajZadania,
                    };
                    if (WybraneZadanie.Ustawienia != null)
                        ustawieniaDomyslne = WybraneZadanie.Ustawienia as PrzeniesienieStatusuWydaniaDoSubiektaGtUstawienia;
                    // One service instance is passed for both of the view model's first two
                    // parameters.
                    var subiektGtService = new SubiektGTService(KonfiguracjaBazySubiektGT.Odczytaj());
                    var selektor =
                        new PrzenoszenieStatusuWydaniaSubiektGtUstawieniaViewModel(subiektGtService, subiektGtService,
                            _windowService, _messageService, ustawieniaDomyslne.Ustawienia);
                    _windowService.ShowWindow(selektor, "SGT - status wydania");
                    if (selektor.CzyZapisany)
                    {
                        // On save the dialog's Ustawienia replace the inner settings, and the
                        // whole settings object is applied to the task.
                        ustawieniaDomyslne.Ustawienia = selektor.Ustawienia;
                        WybraneZadanie.AktualizujUstawienia(ustawieniaDomyslne);
                    }
                }
                    break;
                case RodzajZadania.SubiektNexoPrzeniesienieStatusu:
                {
                    var ustawieniaDomyslne = new PrzeniesienieStatusuWydaniaDoSubiektaNexoUstawienia()
                    {
                        Guid = Guid.NewGuid().ToString("N"),
                        RodzajZadania = rodzajZadania,
                    };
                    if (WybraneZadanie.Ustawienia != null)
                        ustawieniaDomyslne = WybraneZadanie.Ustawienia as PrzeniesienieStatusuWydaniaDoSubiektaNexoUstawienia;
                    // Builds a Subiekt nexo service from the stored connection configuration each
                    // time this dialog opens.
                    var subiektNexoService = new SubiektNexoService(DorvaTor.Model.SubiektNexo.USTAWIENIA.KonfiguracjaPolaczeniaDoSubiektNexo.Odczytaj());
                    // Flags are fetched from Subiekt nexo before the window opens and passed to
                    // it, so this call runs even if the user then cancels.
                    var flagi = subiektNexoService.PobierzFlagi();
                    // The inner settings are cloned before being passed in; on save the dialog's
                    // Ustawienia replace them.
                    var ustawienia = ustawieniaDomyslne.Ustawienia.KlonujSerializujac();
                    var selektor =
                        new StatusWydaniaDoSubiektaNexoUstawieniaViewModel(_windowService, _messageService, subiektNexoService,
                            flagi, ustawienia);
                    _windowService.ShowWindow(selektor, "Nexo - statusy");
                    if (selektor.CzyZapisany)
                    {
                        ustawieniaDomyslne.Ustawienia = selektor.Ustawienia;
                        WybraneZadanie.AktualizujUstawienia(ustawieniaDomyslne);
                    }
                }
                    break;
                case RodzajZadania.ImportDokumentowDoMagazynu:
                {
                    var ustawieniaDomyslne = new ImportDokumentowDoMagazynuUstawienia()
                    {
                        Guid = Guid.NewGuid().ToString("N"),
                        RodzajZadania = rodzajZadania,
                    };
                    if (WybraneZadanie.Ustawienia != null)
                        ustawieniaDomyslne = WybraneZadanie.Ustawienia as ImportDokumentowDoMagazynuUstawienia;
                    // Import settings are edited in the property grid and applied without a
                    // CzyZapisany check, like the other property-grid cases.
                    var ustawienia = (ImportDokumentowDoMagazynuUstawienia) KonfiguracjaPropertyGrid(ustawieniaDomyslne,
                        "Ust. aktualizacji statusów", _messageService);
                    WybraneZadanie.AktualizujUstawienia(ustawienia);
                }
                    break;
                default:
                    // Any RodzajZadania value without a case here, for example a newly added kind,
                    // stops with this exception instead of opening a dialog.
                    throw new InvalidOperationException($"Brak możliwości otworzenia ustawień dla rodzaju zadania: {rodzajZadania}");
            }
        }

        /// <summary>
        /// Writes the working collection back to Definicja.Zadania as a new list, so adds and
        /// removes reach the group only now. It returns true unconditionally; no validation of the
        /// task list happens here.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Definicja.Zadania = DefinicjeZadan.ToList();
            return true;
        }
    }
}
