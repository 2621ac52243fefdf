/*
 * Backs a WPF settings editor for the notification configurations held in a
 * KonfiguracjaPowiadomien object. The constructor copies those configurations into
 * ListaKonfiguracji, selects the first one and calls WybranoKonfiguracjeExecute. That call uses
 * the configuration's action to decide which choosers (source, export methods, countries,
 * statuses) are visible, refills their available lists and restores the stored selections.
 * Commands write the user's selections back into WybranaKonfiguracja, Dodaj, Duplikuj and Usun
 * edit the working list, and PrzedZapisem copies the list back into Ustawienia. Each command
 * property builds a new RelayCommand when read, so setters raise change notifications for command
 * names to make bound controls fetch fresh commands and re-check CanExecute.
 */
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.Model.POWIADOMIENIA;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.POWIADOMIENIA.VIEWMODEL
{
    public class KonfiguracjaPowiadomienViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Dictionary values passed to the constructor. The NadanieStatusuListowi branch filters
        /// them down to active list-status entries. The null check there is the only place this
        /// field is checked for null.
        /// </summary>
        private List<WartoscSlownika> _wartosci;
        /// <summary>
        /// Countries passed to the constructor. WyswietlListeKrajow calls Where on this list
        /// without a null check, so it must not be null whenever a country chooser is shown.
        /// </summary>
        private List<Kraj> _kraje;

        /// <summary>
        /// Holds five fixed Polish display strings set in Inicjalizacja. They are plain strings,
        /// not AkcjaWywolaniaPowiadomienia values.
        /// </summary>
        private ObservableCollection<string> dostepneAkcje;
        public ObservableCollection<string> DostepneAkcje { get => dostepneAkcje; set { if (Equals(dostepneAkcje, value)) return; dostepneAkcje = value; OnPropertyChanged(nameof(DostepneAkcje)); } }

        private ObservableCollection<Zrodlo> dostepneZrodla;
        public ObservableCollection<Zrodlo> DostepneZrodla { get => dostepneZrodla; set { if (Equals(dostepneZrodla, value)) return; dostepneZrodla = value; OnPropertyChanged(nameof(DostepneZrodla)); } }

        private ObservableCollection<MetodaEksportu> dostepneMetodyEksportu;
        /// <summary>
        /// WybranoAkcjeExecute replaces this list whenever the action changes. The setter notifies
        /// WybranoKonfiguracje and Dodaj so their bindings are refreshed.
        /// </summary>
        public ObservableCollection<MetodaEksportu> DostepneMetodyEksportu { get => dostepneMetodyEksportu; set { if (Equals(dostepneMetodyEksportu, value)) return; dostepneMetodyEksportu = value; OnPropertyChanged(nameof(WybranoKonfiguracje), nameof(Dodaj), nameof(DostepneMetodyEksportu)); } }

        private ObservableCollection<MetodaEksportu> wybraneMetodyEksportu;
        /// <summary>
        /// Always replaced as a whole collection, never edited in place. The setter notifies
        /// WybranoMetodyEksportu because that command's CanExecute depends on this collection
        /// having items.
        /// </summary>
        public ObservableCollection<MetodaEksportu> WybraneMetodyEksportu { get => wybraneMetodyEksportu; set { if (Equals(wybraneMetodyEksportu, value)) return; wybraneMetodyEksportu = value; OnPropertyChanged(nameof(WybranoMetodyEksportu), nameof(WybraneMetodyEksportu)); } }

        private KonfiguracjaPowiadomien ustawienia;
        public KonfiguracjaPowiadomien Ustawienia { get => ustawienia; set { if (Equals(ustawienia, value)) return; ustawienia = value; OnPropertyChanged(nameof(Ustawienia)); } }

        private ObservableCollection<PoleWlasnePowiadomieniaDoListu> polaWlasne;
        public ObservableCollection<PoleWlasnePowiadomieniaDoListu> PolaWlasne { get => polaWlasne; set { if (Equals(polaWlasne, value)) return; polaWlasne = value; OnPropertyChanged(nameof(WyslijTestowaWiadomosc), nameof(PolaWlasne)); } }

        private ObservableCollection<KonfiguracjaPowiadomienia> listaKonfiguracji;
        /// <summary>
        /// This is a working copy of the configurations. Dodaj, Duplikuj and Usun change only this
        /// collection, and Ustawienia.Ustawienia receives the result in PrzedZapisem.
        /// </summary>
        public ObservableCollection<KonfiguracjaPowiadomienia> ListaKonfiguracji { get => listaKonfiguracji; set { if (Equals(listaKonfiguracji, value)) return; listaKonfiguracji = value; OnPropertyChanged(nameof(Dodaj), nameof(Duplikuj), nameof(Usun), nameof(ListaKonfiguracji)); } }

        private KonfiguracjaPowiadomienia wybranaKonfiguracja;
        /// <summary>
        /// Nearly every command's CanExecute tests this value, so the setter raises notifications
        /// for all of them. The setter does not refresh the choosers itself; the constructor and
        /// DodajExecute call WybranoKonfiguracjeExecute afterwards.
        /// </summary>
        public KonfiguracjaPowiadomienia WybranaKonfiguracja { get => wybranaKonfiguracja; set { if (Equals(wybranaKonfiguracja, value)) return; wybranaKonfiguracja = value; OnPropertyChanged(nameof(WybranoKonfiguracje), nameof(WybranoAkcje), nameof(WybranoZrodlo), nameof(WybranoMetodyEksportu), nameof(WybranoStatus), nameof(WybranoKodKraju), nameof(Dodaj), nameof(Duplikuj), nameof(Usun), nameof(WyslijTestowaWiadomosc), nameof(WsatwPrzykladowyTekst), nameof(PokazZastepniki), nameof(WybranaKonfiguracja)); } }

        private ObservableCollection<WartoscSlownika> dostepneStatusy;
        /// <summary>
        /// Filled only in the NadanieStatusuListowi branch. The DodanieZlecenia branch empties it.
        /// </summary>
        public ObservableCollection<WartoscSlownika> DostepneStatusy { get => dostepneStatusy; set { if (Equals(dostepneStatusy, value)) return; dostepneStatusy = value; OnPropertyChanged(nameof(WybranoKonfiguracje), nameof(WybranoAkcje), nameof(Dodaj), nameof(DostepneStatusy)); } }
        private ObservableCollection<WartoscSlownika> wybraneStatusy;
        /// <summary>
        /// The view edits this selection. WybranoStatusExecute saves it as IDs into DlaStatusu.
        /// </summary>
        public ObservableCollection<WartoscSlownika> WybraneStatusy { get => wybraneStatusy; set { if (Equals(wybraneStatusy, value)) return; wybraneStatusy = value; OnPropertyChanged(nameof(WybranoStatus), nameof(WybraneStatusy)); } }

        private ObservableCollection<Kraj> dostepneKraje;
        /// <summary>
        /// WyswietlListeKrajow fills this with active countries, or empties it when the country
        /// chooser is hidden. Inicjalizacja does not set it, so it stays null until
        /// WyswietlListeKrajow runs.
        /// </summary>
        public ObservableCollection<Kraj> DostepneKraje { get => dostepneKraje; set { if (Equals(dostepneKraje, value)) return; dostepneKraje = value; OnPropertyChanged(nameof(WybranoKonfiguracje), nameof(WybranoAkcje), nameof(Dodaj), nameof(DostepneKraje)); } }
        private ObservableCollection<Kraj> wybraneKraje;
        public ObservableCollection<Kraj> WybraneKraje { get => wybraneKraje; set { if (Equals(wybraneKraje, value)) return; wybraneKraje = value; OnPropertyChanged(nameof(WybranoKodKraju), nameof(WybraneKraje)); } }

        private bool czyWyborMetodyEksportu;
        /// <summary>
        /// Flags set per action in WybranoAkcjeExecute that tell the view which choosers to show.
        /// </summary>
        public bool CzyWyborMetodyEksportu { get => czyWyborMetodyEksportu; set { if (czyWyborMetodyEksportu == value) return; czyWyborMetodyEksportu = value; OnPropertyChanged(nameof(CzyWyborMetodyEksportu)); } }

        private bool czyWyborZrodla;
        /// <summary>
        /// Besides showing the source chooser, this flag decides in PokazZastepnikiExecute whether
        /// placeholders are also filtered by source. That is why the setter notifies
        /// PokazZastepniki.
        /// </summary>
        public bool CzyWyborZrodla { get => czyWyborZrodla; set { if (czyWyborZrodla == value) return; czyWyborZrodla = value; OnPropertyChanged(nameof(PokazZastepniki), nameof(CzyWyborZrodla)); } }

        private bool czyWyborKraju;
        public bool CzyWyborKraju { get => czyWyborKraju; set { if (czyWyborKraju == value) return; czyWyborKraju = value; OnPropertyChanged(nameof(CzyWyborKraju)); } }

        private bool czyWyborStatusu;
        public bool CzyWyborStatusu { get => czyWyborStatusu; set { if (czyWyborStatusu == value) return; czyWyborStatusu = value; OnPropertyChanged(nameof(CzyWyborStatusu)); } }

        private bool czyZapisane;
        /// <summary>
        /// Set to true by PrzedZapisem. Nothing in this class sets it back to false.
        /// </summary>
        public bool CzyZapisane { get => czyZapisane; set { if (czyZapisane == value) return; czyZapisane = value; OnPropertyChanged(nameof(CzyZapisane)); } }


        /// <summary>
        /// Leaves empty collections and no selected configuration, so every command that needs a
        /// selection stays disabled.
        /// </summary>
        public KonfiguracjaPowiadomienViewModel()
        {
            Inicjalizacja();
        }

        /// <summary>
        /// Requires ustawienia, its Ustawienia list and polaWlasne to be non-null, because each is
        /// dereferenced without a check.
        /// </summary>
        public KonfiguracjaPowiadomienViewModel(KonfiguracjaPowiadomien ustawienia, List<WartoscSlownika> wartosciSlownikowe, List<Kraj> listaKrajow, List<PoleWlasnePowiadomieniaDoListu> polaWlasne)
        {
            Inicjalizacja();
            Ustawienia = ustawienia;
            PolaWlasne = polaWlasne.ToObservableCollection();
            ListaKonfiguracji = new ObservableCollection<KonfiguracjaPowiadomienia>(ustawienia.Ustawienia);
            // Both lists are assigned after Inicjalizacja has reset them to empty lists, and
            // before the call below. That call reads them to fill the status and country choosers;
            // with the order reversed the choosers would come up empty.
            _wartosci = wartosciSlownikowe;
            _kraje = listaKrajow;
            // An empty configuration list leaves the selection null. In that case the guarded call
            // below is skipped.
            WybranaKonfiguracja = ListaKonfiguracji.Any() ? ListaKonfiguracji[0] : null;
            if (CanWybranoKonfiguracjeExecute()) WybranoKonfiguracjeExecute();
        }

        /// <summary>
        /// Gives the working list, both dictionary lists and the action, source, export-method and
        /// status collections empty starting values, so the Any, Where and Add calls elsewhere do
        /// not meet null.
        /// </summary>
        private void Inicjalizacja()
        {
            ListaKonfiguracji = new ObservableCollection<KonfiguracjaPowiadomienia>();
            _wartosci = new List<WartoscSlownika>();
            _kraje = new List<Kraj>();
            DostepneAkcje = new ObservableCollection<string>()
            {
                "Przygotowanie listu",
                "Dodanie zlecenia",
                "Nadanie statusu listowi",
                "Przygotowanie manifestu",
                "Operacja magazynowa"
            };
            DostepneZrodla = new ObservableCollection<Zrodlo>();
            DostepneMetodyEksportu = new ObservableCollection<MetodaEksportu>();
            WybraneMetodyEksportu = new ObservableCollection<MetodaEksportu>();
            DostepneStatusy = new ObservableCollection<WartoscSlownika>();
            WybraneStatusy = new ObservableCollection<WartoscSlownika>();
        }

        /// <summary>
        /// A new RelayCommand is built on every read. Setters that raise this name therefore make
        /// the binding pick up a fresh command.
        /// </summary>
        public ICommand WybranoKonfiguracje { get { return new RelayCommand(WybranoKonfiguracjeExecute, CanWybranoKonfiguracjeExecute); } }

        public bool CanWybranoKonfiguracjeExecute()
        {
            return WybranaKonfiguracja != null;
        }

        /// <summary>
        /// The action step runs first because it may replace DostepneMetodyEksportu.
        /// WyswietlZaznczoneMetodyEksportu then matches the stored methods against that fresh list.
        /// </summary>
        public void WybranoKonfiguracjeExecute()
        {
            if (CanWybranoAkcjeExecute()) WybranoAkcjeExecute();
            if (CanWybranoZrodloExecute()) WybranoZrodloExecute();
            WyswietlZaznczoneMetodyEksportu(WybranaKonfiguracja);
        }

        /// <summary>
        /// Builds the selection by looking up each value in konf.DlaMetod among the available
        /// methods, matched by Metoda. The result follows DlaMetod order, and stored values with no
        /// available match are dropped. Example: DlaMetod [5, 2] with available Metoda values 2, 5
        /// and 7 selects the methods with 5 and then 2. konf and its DlaMetod must be non-null.
        /// </summary>
        private void WyswietlZaznczoneMetodyEksportu(KonfiguracjaPowiadomienia konf)
        {
            // Reset first, so that the selection ends up empty when either list has no items or
            // nothing matches.
            WybraneMetodyEksportu = new ObservableCollection<MetodaEksportu>();
            if (konf.DlaMetod.Any() && DostepneMetodyEksportu.Any())
            {
                var zaznaczone = new List<MetodaEksportu>();
                foreach (var dla in konf.DlaMetod)
                {
                    foreach (var met in DostepneMetodyEksportu)
                    {
                        if (met.Metoda == dla)
                            zaznaczone.Add(met);
                    }
                }
                WybraneMetodyEksportu = new ObservableCollection<MetodaEksportu>(zaznaczone);
            }
        }
        /// <summary>
        /// Overwrites DlaMetod with only what is currently selected. Stored methods that were
        /// dropped because they were not available are therefore not kept.
        /// </summary>
        private void ZapiszZaznczoneMetodyEksportu(KonfiguracjaPowiadomienia konf)
        {
            konf.DlaMetod = WybraneMetodyEksportu.Select(x => x.Metoda).ToList();
        }

        public ICommand WybranoAkcje { get { return new RelayCommand(WybranoAkcjeExecute, CanWybranoAkcjeExecute); } }
        public bool CanWybranoAkcjeExecute()
        {
            return WybranaKonfiguracja != null;
        }

        /// <summary>
        /// Switches on the selected configuration's action. Each branch sets the chooser flags and
        /// refills the matching available lists; branches that show countries or statuses also
        /// restore the stored selections by ID.
        /// </summary>
        public void WybranoAkcjeExecute()
        {
            // Repeats the CanExecute test, because this method is also called directly and not
            // only through the command.
            if (WybranaKonfiguracja == null) { DXMessageBox.Show("Musisz najpierw wybrać konfigurację.", "Błąd", MessageBoxButton.OK, MessageBoxImage.Error); return; };
            switch (WybranaKonfiguracja.Akcja)
            {
                // Preparing a letter offers seven sources, every export method and the active
                // countries. Statuses are not offered.
                case AkcjaWywolaniaPowiadomienia.PrzygotowanieListu:
                    {
                        CzyWyborZrodla = true;
                        DostepneZrodla = new ObservableCollection<Zrodlo>
                                         {
                                             Zrodlo.List,
                                             Zrodlo.Manifest,
                                             Zrodlo.WydrukListu,
                                             Zrodlo.WydrukMasowy,
                                             Zrodlo.WydrukManifestu,
                                             Zrodlo.EtykietaZewnetrzna,
                                             Zrodlo.Inne
                                         };
                        CzyWyborMetodyEksportu = true;
                        // Copies the full list of export methods from the MetodyEksportu singleton
                        // into a new collection.
                        DostepneMetodyEksportu = new ObservableCollection<MetodaEksportu>(MetodyEksportu.Instance.Metody);

                        CzyWyborStatusu = false;
                        CzyWyborKraju = true;
                        WyswietlListeKrajow(true, WybranaKonfiguracja.DlaKraju);
                    }
                    break;
                // Adding an order hides all four choosers and empties the status list.
                case AkcjaWywolaniaPowiadomienia.DodanieZlecenia:
                    {
                        CzyWyborZrodla = false;
                        CzyWyborMetodyEksportu = false;
                        CzyWyborKraju = false;
                        CzyWyborStatusu = false;
                        DostepneStatusy = new ObservableCollection<WartoscSlownika>();
                    }
                    break;
                case AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi:
                    {
                        CzyWyborZrodla = false;
                        CzyWyborMetodyEksportu = false;
                        CzyWyborKraju = true;
                        WyswietlListeKrajow(true, WybranaKonfiguracja.DlaKraju);

                        CzyWyborStatusu = true;
                        // Keeps only dictionary entries whose IdSlownika equals the integer value
                        // of SlownikDefionowany.RodzajStatusuListu and whose audit data marks them
                        // active. When _wartosci is null the status list becomes empty.
                        var data = _wartosci != null ? _wartosci.Where(x => x.IdSlownika == (int)SlownikDefionowany.RodzajStatusuListu && x.Audyt.CzyAktywny).ToList() : new List<WartoscSlownika>();
                        DostepneStatusy = new ObservableCollection<WartoscSlownika>(data);
                        WybraneStatusy = new ObservableCollection<WartoscSlownika>();
                        // Restores the saved statuses by ID, but only from the active entries just
                        // loaded. Saved IDs that are no longer active drop out of the selection.
                        if (WybranaKonfiguracja.DlaStatusu != null && WybranaKonfiguracja.DlaStatusu.Any())
                        {
                            var wybrane = DostepneStatusy.Where(x => WybranaKonfiguracja.DlaStatusu.Contains(x.ID)).ToList();
                            WybraneStatusy = new ObservableCollection<WartoscSlownika>(wybrane);
                        }
                    }
                    break;
                case AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu:
                    {
                        CzyWyborZrodla = false;
                        CzyWyborStatusu = false;

                        CzyWyborMetodyEksportu = true;
                        // Preparing a manifest offers only the export methods whose carrier
                        // interface appears in this list.
                        var interfejsyManifestu = new List<InterfejsPrzewoznika>
                        {
                            InterfejsPrzewoznika.Apaczka, InterfejsPrzewoznika.Dhl, InterfejsPrzewoznika.DhlParcelShop, InterfejsPrzewoznika.Dpd,
                            InterfejsPrzewoznika.Dsv, InterfejsPrzewoznika.Eurohermes, InterfejsPrzewoznika.FedEx, InterfejsPrzewoznika.Geis,
                            InterfejsPrzewoznika.Gls, InterfejsPrzewoznika.GlsCz, InterfejsPrzewoznika.GlsDe, InterfejsPrzewoznika.Inny,
                            InterfejsPrzewoznika.InPostPaczkomaty, InterfejsPrzewoznika.InPostShipX, InterfejsPrzewoznika.InPostWebTrucker,
                            InterfejsPrzewoznika.JasFbg, InterfejsPrzewoznika.InnyPrzewoznik, InterfejsPrzewoznika.Omnisell, InterfejsPrzewoznika.Pekaes,
                            InterfejsPrzewoznika.ElektronicznyNadawca, InterfejsPrzewoznika.SkyLogistic, InterfejsPrzewoznika.Suus,
                            InterfejsPrzewoznika.SwiatPrzesylek, InterfejsPrzewoznika.Ups, InterfejsPrzewoznika.Ruch, InterfejsPrzewoznika.PatronService,
                            InterfejsPrzewoznika.WysylamZAllegro
                        };
                        DostepneMetodyEksportu = new ObservableCollection<MetodaEksportu>(MetodyEksportu.Instance.Metody.Where(x => interfejsyManifestu.Contains(x.Interfejs)));

                        CzyWyborKraju = true;
                        WyswietlListeKrajow(true, WybranaKonfiguracja.DlaKraju);
                    }
                    break;

                // A warehouse operation offers only the List source. The country lists are emptied
                // through WyswietlListeKrajow(false, ...), while the stored DlaKraju on the
                // configuration is left unchanged.
                case AkcjaWywolaniaPowiadomienia.OperacjaMagazynowa:
                    {
                        CzyWyborZrodla = true;
                        CzyWyborStatusu = false;
                        CzyWyborMetodyEksportu = false;
                        DostepneZrodla = new ObservableCollection<Zrodlo> { Zrodlo.List };
                        CzyWyborKraju = false;

                        WyswietlListeKrajow(false, WybranaKonfiguracja.DlaKraju);
                    }
                    break;

                // Any other action hides all four choosers without touching the available lists.
                default:
                    {
                        CzyWyborZrodla = false;
                        CzyWyborMetodyEksportu = false;
                        CzyWyborStatusu = false;
                        CzyWyborKraju = false;
                    }
                    break;
            }
        }


        /// <summary>
        /// When the chooser is available, this lists the active countries and selects those whose
        /// ID is in dlaKraju; otherwise it empties both lists. Example: dlaKraju [1, 3] with active
        /// countries 1 and 2 gives DostepneKraje {1, 2} and WybraneKraje {1}. A null or empty
        /// dlaKraju selects nothing.
        /// </summary>
        private void WyswietlListeKrajow(bool czyDostepna, List<int> dlaKraju)
        {
            if (czyDostepna)
            {
                DostepneKraje = _kraje.Where(x => x.Audyt.CzyAktywny).ToList().ToObservableCollection();
                WybraneKraje = dlaKraju != null && dlaKraju.Any() ? DostepneKraje.Where(x => dlaKraju.Contains(x.ID)).ToList().ToObservableCollection() : new ObservableCollection<Kraj>();
            }
            else
            {
                DostepneKraje = new ObservableCollection<Kraj>();
                WybraneKraje = new ObservableCollection<Kraj>();
            }
        }

        public ICommand WybranoZrodlo { get { return new RelayCommand(WybranoZrodloExecute, CanWybranoZrodloExecute); } }

        /// <summary>
        /// Enabled only when a configuration is selected and its source is not Zrodlo.Nieznane.
        /// </summary>
        public bool CanWybranoZrodloExecute()
        {
            return WybranaKonfiguracja != null && WybranaKonfiguracja.DlaZrodla != Zrodlo.Nieznane;
        }

        public void WybranoZrodloExecute()
        {
        }

        public ICommand WybranoMetodyEksportu { get { return new RelayCommand(WybranoMetodyEksportuExecute, CanWybranoMetodyEksportuExecute); } }

        /// <summary>
        /// Enabled only when at least one method is selected, so this command never writes an empty
        /// DlaMetod.
        /// </summary>
        public bool CanWybranoMetodyEksportuExecute()
        {
            return WybraneMetodyEksportu.Any();
        }

        public void WybranoMetodyEksportuExecute()
        {
            ZapiszZaznczoneMetodyEksportu(WybranaKonfiguracja);
        }

        public ICommand WybranoStatus { get { return new RelayCommand(WybranoStatusExecute, CanWybranoStatusEksportuExecute); } }

        /// <summary>
        /// Likewise enabled only with a selected configuration and at least one selected status.
        /// The saved value is the list of status IDs.
        /// </summary>
        public bool CanWybranoStatusEksportuExecute()
        {
            return WybranaKonfiguracja != null && WybraneStatusy.Any();
        }

        public void WybranoStatusExecute()
        {
            WybranaKonfiguracja.DlaStatusu = WybraneStatusy.Select(x => x.ID).ToList();
        }

        /// <summary>
        /// Saves the selected country IDs into DlaKraju. It is enabled only when the selected
        /// configuration already has a non-null DlaKraju list; with no selection the
        /// null-conditional yields null and the command stays disabled.
        /// </summary>
        public ICommand WybranoKodKraju { get { return new RelayCommand(() => { WybranaKonfiguracja.DlaKraju = WybraneKraje.Select(x => x.ID).ToList(); }, () => WybranaKonfiguracja?.DlaKraju != null); } }

        public ICommand Dodaj { get { return new RelayCommand(DodajExecute, CanDodajExecute); } }
        public bool CanDodajExecute() { return true; }
        /// <summary>
        /// Appends a new email configuration for letter preparation and makes it the selection. It
        /// gets a placeholder name and a Guid in "N" format (32 hex digits, no hyphens), then the
        /// choosers are refreshed for it.
        /// </summary>
        public void DodajExecute()
        {
            var nowa = new KonfiguracjaPowiadomienia()
            {
                Guid = Guid.NewGuid().ToString("N"),
                Nazwa = "Wpisz nazwę...",
                DlaWszystkichMetod = true,
                Rodzaj = RodzajPowiadomienia.Email,
                Akcja = AkcjaWywolaniaPowiadomienia.PrzygotowanieListu,
            };
            ListaKonfiguracji.Add(nowa);
            WybranaKonfiguracja = nowa;
            if (CanWybranoKonfiguracjeExecute()) WybranoKonfiguracjeExecute();
        }

        public ICommand Duplikuj { get { return new RelayCommand(DuplikujExecute, CanDuplikujExecute); } }
        public bool CanDuplikujExecute() { return WybranaKonfiguracja != null; }
        /// <summary>
        /// Clones the selected configuration and gives the copy a new Guid, so the two entries do
        /// not share an identifier. The copy's name gets a "[duplikat] " prefix and the copy
        /// becomes the selection.
        /// </summary>
        public void DuplikujExecute()
        {
            var duplikat = (KonfiguracjaPowiadomienia)(WybranaKonfiguracja.Clone());
            duplikat.Guid = Guid.NewGuid().ToString("N");
            duplikat.Nazwa = "[duplikat] " + WybranaKonfiguracja.Nazwa;
            ListaKonfiguracji.Add(duplikat);
            WybranaKonfiguracja = duplikat;
        }

        public ICommand Usun { get { return new RelayCommand(UsunExecute, CanUsunExecute); } }
        public bool CanUsunExecute() { return WybranaKonfiguracja != null; }
        /// <summary>
        /// Removes the selected configuration only after the user answers Yes. This method does not
        /// change WybranaKonfiguracja.
        /// </summary>
        public void UsunExecute()
        {
            var rsltMsg = DXMessageBox.Show("Czy na pewno chcesz usunąć tą konfigurację?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (rsltMsg == MessageBoxResult.Yes)
                ListaKonfiguracji.Remove(WybranaKonfiguracja);
        }

        public ICommand WyslijTestowaWiadomosc { get { return new RelayCommand(WyslijTestowaWiadomoscExecute, CanWyslijTestowaWiadomoscExecute); } }
        public bool CanWyslijTestowaWiadomoscExecute() { return WybranaKonfiguracja != null; }
        /// <summary>
        /// Sends a test email only when the server data is complete and a sender address is set.
        /// The sender address is also the recipient of the notification record, and it seeds the
        /// sample data objects.
        /// </summary>
        public void WyslijTestowaWiadomoscExecute()
        {
            if (WybranaKonfiguracja.DaneSerweraEmail.CzyUzupelniony && !string.IsNullOrWhiteSpace(WybranaKonfiguracja.EmailNadawcy))
            {
                var powiadomienie = new Powiadomienie
                {
                    Audyt = new DaneAudytowe(DorvaTor.Model.COMON.AdminPrefs.Instance.GetIdZalogowanego()),
                    AkcjaWywolujaca = WybranaKonfiguracja.Akcja,
                    Odbiorca = WybranaKonfiguracja.EmailNadawcy,
                    GuidUstawien = WybranaKonfiguracja.Guid,
                    Typ = RodzajPowiadomienia.Email
                };

                // Picks a sample data object per action; the status and manifest actions both use
                // TestowyList. An action with no sample object throws NotImplementedException.
                IDaneDoPowiadomien danePowiadomień = null;
                if (WybranaKonfiguracja.Akcja == AkcjaWywolaniaPowiadomienia.PrzygotowanieListu)
                {
                    danePowiadomień = new TestowyDokument(WybranaKonfiguracja.EmailNadawcy);
                }
                else if (WybranaKonfiguracja.Akcja == AkcjaWywolaniaPowiadomienia.DodanieZlecenia)
                {
                    danePowiadomień = new TestoweZlecenie(WybranaKonfiguracja.EmailNadawcy);
                }
                else if (WybranaKonfiguracja.Akcja == AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi)
                {
                    danePowiadomień = new TestowyList(WybranaKonfiguracja.EmailNadawcy);
                }
                else if (WybranaKonfiguracja.Akcja == AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu)
                {
                    danePowiadomień = new TestowyList(WybranaKonfiguracja.EmailNadawcy);
                }
                else if (WybranaKonfiguracja.Akcja == AkcjaWywolaniaPowiadomienia.OperacjaMagazynowa)
                {
                    danePowiadomień = new TestowaOperacja();
                }
                else
                {
                    throw new NotImplementedException($"Brak obiektu testowego dla akcji: {WybranaKonfiguracja.Akcja}");
                }

                // Casts each display-list custom field to PoleWlasnePowiadomienia, the type Zamien
                // takes.
                var polawl = PolaWlasne.Select(x => (PoleWlasnePowiadomienia)x).ToList();
                // Each address field, plus the decoded subject and body, is run through
                // PowiadomieniaService.Zamien. The sample data, the fixed "TEST123" argument, the
                // custom fields and the action are passed with each one.
                var powiadomienieEmail = new PowiadomienieEmail(powiadomienie)
                {
                    Do = PowiadomieniaService.Zamien(WybranaKonfiguracja.Szablon.Do, danePowiadomień, "TEST123", polawl, WybranaKonfiguracja.Akcja),
                    Dw = PowiadomieniaService.Zamien(WybranaKonfiguracja.Szablon.Dw, danePowiadomień, "TEST123", polawl, WybranaKonfiguracja.Akcja),
                    Udw = PowiadomieniaService.Zamien(WybranaKonfiguracja.Szablon.Udw, danePowiadomień, "TEST123", polawl, WybranaKonfiguracja.Akcja),
                    Temat = PowiadomieniaService.Zamien(WybranaKonfiguracja.Szablon.GetRozkodowanyTemat(), danePowiadomień, "TEST123", polawl, WybranaKonfiguracja.Akcja),
                    Tresc = PowiadomieniaService.Zamien(WybranaKonfiguracja.Szablon.GetRozkodowanaTresc(), danePowiadomień, "TEST123", polawl, WybranaKonfiguracja.Akcja)
                };
                string raport;
                // Sends through the configuration's server data. The raport out value supplies the
                // text shown when sending fails, and on success the resolved Do address is shown.
                if (PowiadomieniaService.WyslijWiadomosc(WybranaKonfiguracja.EmailNadawcy, powiadomienieEmail, WybranaKonfiguracja.DaneSerweraEmail, null, out raport))
                    DXMessageBox.Show("Wysłano wiadomość na adres: " + powiadomienieEmail.Do, "Test", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                else
                    DXMessageBox.Show("Nie wysłano: " + raport, "Test", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
                DXMessageBox.Show($"Muszisz wypełnić dane serwera email i e-mail nadawcy.", "Test", MessageBoxButton.OK, MessageBoxImage.Error);
        }


        public ICommand WsatwPrzykladowyTekst { get { return new RelayCommand(WsatwPrzykladowyTekstExecute, CanWsatwPrzykladowyTekstExecute); } }
        public bool CanWsatwPrzykladowyTekstExecute() { return WybranaKonfiguracja != null; }
        /// <summary>
        /// Overwrites the template's Do and Tresc with sample content for the action; Temat is
        /// never changed. For OperacjaMagazynowa only Tresc is set, and any other action leaves the
        /// template unchanged.
        /// </summary>
        public void WsatwPrzykladowyTekstExecute()
        {
            if (WybranaKonfiguracja.Akcja == AkcjaWywolaniaPowiadomienia.PrzygotowanieListu)
            {
                WybranaKonfiguracja.Szablon.Do = $"[$#LIST_EMAIL_ODBIORCY#$]";
                WybranaKonfiguracja.Szablon.Tresc = PrzykladowePowiadomieniaGenerator.GetPrzykladowaTrescDlaPrzygotowaniaListu();
            }
            else if (WybranaKonfiguracja.Akcja == AkcjaWywolaniaPowiadomienia.DodanieZlecenia)
            {
                WybranaKonfiguracja.Szablon.Do = $"[$#ZLECENIE_DOSTAWA_EMAIL#$]";
                WybranaKonfiguracja.Szablon.Tresc = PrzykladowePowiadomieniaGenerator.GetPrzykladowaTrescDlaDodaniaZlecenia();
            }
            else if (WybranaKonfiguracja.Akcja == AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi)
            {
                WybranaKonfiguracja.Szablon.Do = $"[$#LIST_EMAIL_ODBIORCY#$]";
                WybranaKonfiguracja.Szablon.Tresc = PrzykladowePowiadomieniaGenerator.GetPrzykladowaTrescDlaStatusuListu();
            }
            else if (WybranaKonfiguracja.Akcja == AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu)
            {
                WybranaKonfiguracja.Szablon.Do = $"[$#LIST_EMAIL_ODBIORCY#$]";
                WybranaKonfiguracja.Szablon.Tresc = PrzykladowePowiadomieniaGenerator.GetPrzykladowaTrescDlaPrzygotowaniaManifestu();
            }
            else if (WybranaKonfiguracja.Akcja == AkcjaWywolaniaPowiadomienia.OperacjaMagazynowa)
            {
                WybranaKonfiguracja.Szablon.Tresc = PrzykladowePowiadomieniaGenerator.GetPrzykladowaTrescDlaOperacjiMagazynowej();
            }
        }


        public ICommand PokazZastepniki { get { return new RelayCommand(PokazZastepnikiExecute, CanPokazZastepnikiExecute); } }
        public bool CanPokazZastepnikiExecute() { return WybranaKonfiguracja != null; }
        /// <summary>
        /// Lists the placeholders meant for the selected action. They are narrowed to the
        /// configuration's source only while the source chooser is shown, and the result is
        /// displayed in ZastepnikiDialog.
        /// </summary>
        public void PokazZastepnikiExecute()
        {
            var wszystkieZastepki = ZastepnikiWszysktie.GetZastepniki().Where(x => x.DlaAkcji.Contains(WybranaKonfiguracja.Akcja)).ToList();
            if (CzyWyborZrodla)
            {
                wszystkieZastepki = wszystkieZastepki.Where(x => x.DlaZrodel.Contains(WybranaKonfiguracja.DlaZrodla)).ToList();
            }
            ZastepnikiDialog.Pokaz(wszystkieZastepki);
        }

        /// <summary>
        /// Copies the working list into Ustawienia.Ustawienia as a new list and sets CzyZapisane.
        /// It returns true in every case.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Ustawienia = ListaKonfiguracji.ToList();
            CzyZapisane = true;
            return true;
        }
    }
}
