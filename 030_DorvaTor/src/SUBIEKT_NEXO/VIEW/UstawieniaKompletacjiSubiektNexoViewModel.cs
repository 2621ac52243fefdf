/*
 * Backs a settings screen for picking up and finishing orders (kompletacja) in Subiekt nexo. The
 * constructor loads the current profile's settings into Ustawienia and splits its two lists of
 * product kinds into bindable collections. The add and remove commands edit those collections, and
 * four configuration commands replace parts of Ustawienia through dialogs. PrzedZapisem writes the
 * collections back into Ustawienia, serializes it and stores it under the same settings key. Each
 * command property builds a new RelayCommand on every read, so setters raise PropertyChanged for
 * command names to make the view fetch a fresh command and re-check whether it is enabled.
 */
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.TOWARY.ENUMS;
using DorvaTor.View.COMMON;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using System.Windows;
using System;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.ZAPISYWANIE;
using System.Windows.Input;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.COMON;
using System.Collections.ObjectModel;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public class UstawieniaKompletacjiSubiektNexoViewModel : UstawieniaSubiektNexoViewModelBase
    {
        /// <summary>
        /// Kept alongside the base-class arguments so the handlers can pass them to the
        /// custom-field configuration helpers and the message box.
        /// </summary>
        private ISubiektNexoDefinicjePolWlasnych _subiekt;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;

        /// <summary>
        /// Fixed list of three after-completion actions the view can offer. It is filled once in
        /// the constructor and not changed anywhere in this class.
        /// </summary>
        private ObservableCollection<AkcjaPoZakonczeniuKompletacji> _domyslneAkcjePoKompletacji;
        public ObservableCollection<AkcjaPoZakonczeniuKompletacji> DomyslneAkcjePoKompletacji
        {
            set
            {
                if (Equals(_domyslneAkcjePoKompletacji, value))
                {
                    return;
                }

                _domyslneAkcjePoKompletacji = value;
                OnPropertyChanged(nameof(DomyslneAkcjePoKompletacji));
            }

            get { return _domyslneAkcjePoKompletacji; }
        }

        private ObservableCollection<RodzajAsortymentuSubiektNexo> _obslugiwaneRodzajeAsortymentu;
        public ObservableCollection<RodzajAsortymentuSubiektNexo> ObslugiwaneRodzajeAsortymentu
        {
            set
            {
                if (Equals(_obslugiwaneRodzajeAsortymentu, value))
                {
                    return;
                }

                _obslugiwaneRodzajeAsortymentu = value;
                // The add and remove commands read this collection, so their names are raised to
                // make bound buttons pick up a new RelayCommand and re-check whether they can run.
                OnPropertyChanged(nameof(DodajObslugiwanyRodzajAsortymentu));
                OnPropertyChanged(nameof(UsunObslugiwanyRodzajAsortymentu));
                OnPropertyChanged(nameof(ObslugiwaneRodzajeAsortymentu));
            }

            get { return _obslugiwaneRodzajeAsortymentu; }
        }

        private RodzajAsortymentuSubiektNexo _wybranyObslugiwanyRodzajAsortymentu;
        public RodzajAsortymentuSubiektNexo WybranyObslugiwanyRodzajAsortymentu
        {
            set
            {
                if (Equals(_wybranyObslugiwanyRodzajAsortymentu, value))
                {
                    return;
                }

                _wybranyObslugiwanyRodzajAsortymentu = value;
                // Only the remove command depends on this selection; raising its name refreshes
                // the bound button's enabled state.
                OnPropertyChanged(nameof(UsunObslugiwanyRodzajAsortymentu));
                OnPropertyChanged(nameof(WybranyObslugiwanyRodzajAsortymentu));
            }

            get { return _wybranyObslugiwanyRodzajAsortymentu; }
        }

        private ObservableCollection<RodzajAsortymentuSubiektNexo> _grupowaneRodzajeAsortymentu;
        public ObservableCollection<RodzajAsortymentuSubiektNexo> GrupowaneRodzajeAsortymentu
        {
            set
            {
                if (Equals(_grupowaneRodzajeAsortymentu, value))
                {
                    return;
                }

                _grupowaneRodzajeAsortymentu = value;
                // Same pattern as the handled-kinds list: both grouping commands read this
                // collection, so they are refreshed when it is replaced.
                OnPropertyChanged(nameof(DodajRodzajAsortymentuDoGrupowania));
                OnPropertyChanged(nameof(UsunGrupowanyRodzajAsortymentu));
                OnPropertyChanged(nameof(GrupowaneRodzajeAsortymentu));
            }

            get { return _grupowaneRodzajeAsortymentu; }
        }

        private RodzajAsortymentuSubiektNexo _wybranyGrupowanyRodzajAsortymentu;
        public RodzajAsortymentuSubiektNexo WybranyGrupowanyRodzajAsortymentu
        {
            set
            {
                if (Equals(_wybranyGrupowanyRodzajAsortymentu, value))
                {
                    return;
                }

                _wybranyGrupowanyRodzajAsortymentu = value;
                OnPropertyChanged(nameof(UsunGrupowanyRodzajAsortymentu));
                OnPropertyChanged(nameof(WybranyGrupowanyRodzajAsortymentu));
            }

            get { return _wybranyGrupowanyRodzajAsortymentu; }
        }

        /// <summary>
        /// Source list the user picks from when adding to either the handled or the grouped kinds;
        /// it comes from the constructor argument.
        /// </summary>
        private ObservableCollection<RodzajAsortymentuSubiektNexo> _dostepneRodzajeTowaru;
        public ObservableCollection<RodzajAsortymentuSubiektNexo> DostepneRodzajeTowaru
        {
            set
            {
                if (Equals(_dostepneRodzajeTowaru, value))
                {
                    return;
                }

                _dostepneRodzajeTowaru = value;
                OnPropertyChanged(nameof(DostepneRodzajeTowaru));
            }

            get { return _dostepneRodzajeTowaru; }
        }

        private RodzajAsortymentuSubiektNexo _wybranyRodzajAsortymentuDoDodania;
        public RodzajAsortymentuSubiektNexo WybranyRodzajAsortymentuDoDodania
        {
            set
            {
                if (Equals(_wybranyRodzajAsortymentuDoDodania, value))
                {
                    return;
                }

                _wybranyRodzajAsortymentuDoDodania = value;
                // Enables or disables the add-to-handled button, because that command can run only
                // when something is selected here.
                OnPropertyChanged(nameof(DodajObslugiwanyRodzajAsortymentu));
                OnPropertyChanged(nameof(WybranyRodzajAsortymentuDoDodania));
            }

            get { return _wybranyRodzajAsortymentuDoDodania; }
        }

        private RodzajAsortymentuSubiektNexo _wybranyRodzajAsortymentuDoGrupowania;
        public RodzajAsortymentuSubiektNexo WybranyRodzajAsortymentuDoGrupowania
        {
            set
            {
                if (Equals(_wybranyRodzajAsortymentuDoGrupowania, value))
                {
                    return;
                }

                _wybranyRodzajAsortymentuDoGrupowania = value;
                // Enables or disables the add-to-grouping button, which can run only when
                // something is selected here.
                OnPropertyChanged(nameof(DodajRodzajAsortymentuDoGrupowania));
                OnPropertyChanged(nameof(WybranyRodzajAsortymentuDoGrupowania));
            }

            get { return _wybranyRodzajAsortymentuDoGrupowania; }
        }

        private UstawieniaKompletacjiSubiektNexo _ustawienia;
        public UstawieniaKompletacjiSubiektNexo Ustawienia
        {
            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                // All four configuration commands read flags from Ustawienia to decide whether
                // they can run. Replacing the object must therefore refresh each of them, not just
                // the Ustawienia binding.
                OnPropertyChanged(nameof(KonfiguracjaPolDoZapisuStanu));
                OnPropertyChanged(nameof(KonfiguracjaPol2DoZapisuStanu));
                OnPropertyChanged(nameof(KonfiguracjaZaawansowanegoZapisu));
                OnPropertyChanged(nameof(KonfiguracjaZaawansowanegoZapisu2));

                OnPropertyChanged(nameof(Ustawienia));
            }

            get { return _ustawienia; }
        }

        public UstawieniaKompletacjiSubiektNexoViewModel(IBazaUstawien bazaUstawien,
            List<RodzajAsortymentuSubiektNexo> dostepneRodzajeTowaru, ISubiektNexoDefinicjePolWlasnych subiekt,
            IWindowService windowService, IMessageBoxService messageService) : base(windowService,
            messageService, subiekt)
        {
            // Baza must be set before the settings are loaded on the next lines, because the load
            // goes through it.
            Baza = bazaUstawien;
            _subiekt = subiekt;
            _windowService = windowService;
            _messageService = messageService;

            // Loads the settings for the active profile. The next two lines dereference the
            // result, so this call must return an object; a null here would throw before the view
            // is built.
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaKompletacjiSubiektNexo>(
                RodzajUstawienia.SubiektNexoKompletacja);
            // From here on, the view edits these collections.
            // Ustawienia.RodzajeTowarowDoKompletacji and RodzajeTowarowDoGrupowania are only
            // overwritten from them in PrzedZapisem.
            ObslugiwaneRodzajeAsortymentu = Ustawienia.RodzajeTowarowDoKompletacji.ToObservableCollection();
            GrupowaneRodzajeAsortymentu = Ustawienia.RodzajeTowarowDoGrupowania.ToObservableCollection();

            DostepneRodzajeTowaru = dostepneRodzajeTowaru.ToObservableCollection();
            DomyslneAkcjePoKompletacji = new ObservableCollection<AkcjaPoZakonczeniuKompletacji>
            {
                AkcjaPoZakonczeniuKompletacji.NieNieRob, AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowy,
                AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowyZEdycja
            };
        }

        public ICommand KonfiguracjaPolDoZapisuStanu
        {
            get { return new RelayCommand(KonfiguracjaPolDoZapisuStanuExecute, CanKonfiguracjaPolDoZapisuStanuExecute); }
        }

        /// <summary>
        /// The == true comparison makes this false both when Ustawienia is null and when the flag
        /// is not set, so the button stays disabled until the option is ticked.
        /// </summary>
        public bool CanKonfiguracjaPolDoZapisuStanuExecute()
        {
            return Ustawienia?.ZapiszStanKompletacjiWPoluWlasnym == true;
        }

        public void KonfiguracjaPolDoZapisuStanuExecute()
        {
            // Passes the current field selection into the configuration dialog helper and stores
            // whatever it returns as the new selection.
            Ustawienia.PolaWlasneDoZapisuStanu = KonfiguracjaPolSubiektNexo.UruchomKonfiguracje(
                Ustawienia.PolaWlasneDoZapisuStanu, _subiekt, _windowService);
        }

        public ICommand KonfiguracjaPol2DoZapisuStanu
        {
            get { return new RelayCommand(KonfiguracjaPol2DoZapisuStanuExecute, CanKonfiguracjaPol2DoZapisuStanuExecute); }
        }

        public bool CanKonfiguracjaPol2DoZapisuStanuExecute()
        {
            return Ustawienia?.ZapiszStanKompletacjiWPoluWlasnym2 == true;
        }

        public void KonfiguracjaPol2DoZapisuStanuExecute()
        {
            // Same flow for the second field mechanism. It also passes a one-element list holding
            // TypPola2NexoEnum.Tekst together with the current selection.
            Ustawienia.PolaWlasne2DoZapisuStanu = KonfiguracjaPolSubiektNexo2.UruchomKonfiguracje(
                Ustawienia.PolaWlasne2DoZapisuStanu, _subiekt, _windowService,
                new List<TypPola2NexoEnum>() { TypPola2NexoEnum.Tekst });
        }

        public ICommand KonfiguracjaZaawansowanegoZapisu
        {
            get { return new RelayCommand(KonfiguracjaZaawansowanegoZapisuExecute, CanKonfiguracjaZaawansowanegoZapisuExecute); }
        }

        public bool CanKonfiguracjaZaawansowanegoZapisuExecute()
        {
            // Enabled only when an advanced-save configuration object exists and its Zapisuj flag
            // is set. Unlike the field commands above, this one does not guard against a null
            // Ustawienia.
            return Ustawienia.ZaawansowanyzapisWPolach != null && Ustawienia.ZaawansowanyzapisWPolach.Zapisuj;
        }

        public void KonfiguracjaZaawansowanegoZapisuExecute()
        {
            // Builds a completion record ending now and starting four minutes earlier. CzasTrwania
            // is then set to a fixed literal rather than computed from these two dates.
            DaneKompletacji daneKompletacji = new DaneKompletacji()
            {
                DataRozpoczecia = DateTime.Now.AddMinutes(-4),
                DataZakonczenia = DateTime.Now
            };
            daneKompletacji.CzasTrwania = 1434.43;

            DaneUzytkownika daneUzytkownika = new DaneUzytkownika()
            {
                Login = "jkowalski",
                Imie = "Jan",
                Nazwisko = "Kowalski",
            };

            // The record and user data are wrapped as the object the base-class
            // UstawieniaZapisywania receives with the current advanced-save settings. Its return
            // value replaces those settings.
            IObiektZapisywanyDoNexo stan = new StanKompletacjiDoZapisu(daneKompletacji, daneUzytkownika);

            Ustawienia.ZaawansowanyzapisWPolach =
                UstawieniaZapisywania(Ustawienia.ZaawansowanyzapisWPolach, _subiekt, stan);
        }

        public ICommand KonfiguracjaZaawansowanegoZapisu2
        {
            get { return new RelayCommand(KonfiguracjaZaawansowanegoZapisu2Execute, CanKonfiguracjaZaawansowanegoZapisu2Execute); }
        }

        public bool CanKonfiguracjaZaawansowanegoZapisu2Execute()
        {
            return Ustawienia.ZaawansowanyzapisWPolach2 != null && Ustawienia.ZaawansowanyzapisWPolach2.Zapisuj;
        }

        public void KonfiguracjaZaawansowanegoZapisu2Execute()
        {
            // Mirrors the first advanced-save handler but targets the second mechanism. The same
            // StanKompletacjiDoZapisu type is used here through IObiektZapisywanyDoNexo2.
            DaneKompletacji daneKompletacji = new DaneKompletacji()
            {
                DataRozpoczecia = DateTime.Now.AddMinutes(-4),
                DataZakonczenia = DateTime.Now
            };
            daneKompletacji.CzasTrwania = 1434.43;

            DaneUzytkownika daneUzytkownika = new DaneUzytkownika()
            {
                Login = "jkowalski",
                Imie = "Jan",
                Nazwisko = "Kowalski",
            };

            IObiektZapisywanyDoNexo2 stan = new StanKompletacjiDoZapisu(daneKompletacji, daneUzytkownika);

            // Hands the object to UstawieniaZapisywania2 and stores the returned configuration in
            // ZaawansowanyzapisWPolach2.
            Ustawienia.ZaawansowanyzapisWPolach2 =
                UstawieniaZapisywania2(Ustawienia.ZaawansowanyzapisWPolach2, _subiekt, stan);
        }

        public ICommand DodajObslugiwanyRodzajAsortymentu
        {
            get { return new RelayCommand(DodajObslugiwanyRodzajAsortymentuExecute, CanDodajObslugiwanyRodzajAsortymentuExecute); }
        }

        public bool CanDodajObslugiwanyRodzajAsortymentuExecute()
        {
            return WybranyRodzajAsortymentuDoDodania != null;
        }

        public void DodajObslugiwanyRodzajAsortymentuExecute()
        {
            // Duplicates are detected by Id, not by reference. For example, if the list already
            // holds an entry with Id 5, picking a different object with Id 5 is rejected.
            var rodzajIstnieje = ObslugiwaneRodzajeAsortymentu.FirstOrDefault(x => x.Id == WybranyRodzajAsortymentuDoDodania.Id);

            if (rodzajIstnieje == null)
            {
                // Adds the selected object itself to the list. Because the collection is
                // observable, the bound list updates at once.
                ObslugiwaneRodzajeAsortymentu.Add(WybranyRodzajAsortymentuDoDodania);
            }
            else
            {
                // The message shows the Nazwa of the entry that is already in the list, which may
                // differ from the one just picked. MessageBoxImage.Hand shows the error (stop)
                // icon.
                _messageService.Show($"Istnieje już rodzaj asortymentu o podanym " +
                                     $"identyfikatorze {rodzajIstnieje.Nazwa}.", "Dodawanie", MessageBoxButton.OK,
                    MessageBoxImage.Hand);
            }
        }

        public ICommand UsunObslugiwanyRodzajAsortymentu
        {
            get { return new RelayCommand(UsunObslugiwanyRodzajAsortymentuExecute, CanUsunObslugiwanyRodzajAsortymentuExecute); }
        }

        public bool CanUsunObslugiwanyRodzajAsortymentuExecute()
        {
            return WybranyObslugiwanyRodzajAsortymentu != null;
        }

        public void UsunObslugiwanyRodzajAsortymentuExecute()
        {
            // Remove relies on the element type's Equals. If the selected item is not in the list,
            // nothing changes. The selection is not cleared here, so the button stays enabled
            // until the view changes the selection.
            ObslugiwaneRodzajeAsortymentu.Remove(WybranyObslugiwanyRodzajAsortymentu);
        }

        public ICommand DodajRodzajAsortymentuDoGrupowania
        {
            get { return new RelayCommand(DodajRodzajAsortymentuDoGrupowaniaExecute, CanDodajRodzajAsortymentuDoGrupowaniaExecute); }
        }

        public bool CanDodajRodzajAsortymentuDoGrupowaniaExecute()
        {
            return WybranyRodzajAsortymentuDoGrupowania != null;
        }

        public void DodajRodzajAsortymentuDoGrupowaniaExecute()
        {
            // Same Id-based duplicate check as for handled kinds, applied to the grouping list.
            var rodzajIstnieje = GrupowaneRodzajeAsortymentu.FirstOrDefault(x => x.Id == WybranyRodzajAsortymentuDoGrupowania.Id);

            if (rodzajIstnieje == null)
            {
                // Adds the picked kind to the grouping list, which the bound view shows straight
                // away.
                GrupowaneRodzajeAsortymentu.Add(WybranyRodzajAsortymentuDoGrupowania);
            }
            else
            {
                // The message names the entry already in the grouping list and shows the error
                // icon.
                _messageService.Show($"Istnieje już rodzaj asortymentu o podanym " +
                                     $"identyfikatorze {rodzajIstnieje.Nazwa}.", "Dodawanie", MessageBoxButton.OK,
                    MessageBoxImage.Hand);
            }
        }

        public ICommand UsunGrupowanyRodzajAsortymentu
        {
            get { return new RelayCommand(UsunGrupowanyRodzajAsortymentuExecute, CanUsunGrupowanyRodzajAsortymentuExecute); }
        }

        public bool CanUsunGrupowanyRodzajAsortymentuExecute()
        {
            return WybranyGrupowanyRodzajAsortymentu != null;
        }

        public void UsunGrupowanyRodzajAsortymentuExecute() 
        {
            // Removal from the grouping list follows the same rules as for the handled list. The
            // selection stays set afterwards.
            GrupowaneRodzajeAsortymentu.Remove(WybranyGrupowanyRodzajAsortymentu);
        }

        /// <summary>
        /// Runs before saving. Without the two assignments, additions and removals made in the view
        /// would not reach the serialized settings.
        /// </summary>
        public override bool PrzedZapisem()
        {
            // ToList gives new List instances, so later edits to the observable collections do not
            // change what was assigned here.
            Ustawienia.RodzajeTowarowDoKompletacji = ObslugiwaneRodzajeAsortymentu.ToList();
            Ustawienia.RodzajeTowarowDoGrupowania = GrupowaneRodzajeAsortymentu.ToList();

            // Serializes the whole settings object and stores it under the same RodzajUstawienia
            // key it was loaded from. The returned bool is the update call's result, passed back
            // to the caller of PrzedZapisem.
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektNexoKompletacja, Ustawienia.SerializeObjectToString());
        }
    }
}
