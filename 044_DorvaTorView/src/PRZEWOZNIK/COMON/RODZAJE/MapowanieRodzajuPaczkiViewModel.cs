/*
 * View model for editing the per-profile table that maps each packaging kind from a dictionary to
 * a carrier API's own package type. The table is read from the current profile's
 * RodzajOpakowaniaNaTypPaczki setting at construction, changed in memory by the add and remove
 * commands, and written back as XML only in PrzedZapisem. The user picks a packaging kind and an
 * interface. WybranoRodzajOpakowania loads that kind's mappings for display, while the add command
 * gets the interface's package types from a generator and lets the user pick one in a window.
 * Commands are new RelayCommand objects on every read, so setters raise change notifications for
 * the command properties, making bindings fetch fresh ones and re-evaluate CanExecute.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON.RODZAJ;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;

namespace DorvaTor.View.PRZEWOZNIK.COMON.RODZAJE
{
    public class MapowanieRodzajuPaczkiViewModel : UstawieniaViewModelBase
    {
        #region Pola

        private IBazaUstawien _bazaUstawien;

        private IMessageBoxService _messageService;
        private IWindowService _windowService;
        private IHistoriaSlownikiOdczyt _slownikiProste;
        /// <summary>
        /// Gives the list of supported carrier interfaces and, for each one, a generator of its
        /// package types.
        /// </summary>
        private GeneratorRodzajowPaczekFactory _generatorRodzajowPaczek;
        private bool _czyPodglad;
        private MapowanieRodzajuPaczkiUstawienia _ustawienia;
        private ObservableCollection<WartoscSlownikaNazwa> _dostepneRodzajeOpakowan;
        private WartoscSlownikaNazwa _wybranyRodzajOpakowania;
        private ObservableCollection<WartoscEnumZOpisem> _dostepneInterfejsy;
        private WartoscEnumZOpisem _wybranyInterfejs;
        private ObservableCollection<RodzajPaczkiInterfejsuBase> _wyswietloneMapowania;
        private RodzajPaczkiInterfejsuBase _wybraneMapowanie;
        /// <summary>
        /// Remembers which packaging kind WyswietloneMapowania belongs to. WybranyRodzajOpakowania
        /// can change without the list being reloaded, so deletion uses this field instead.
        /// </summary>
        private WartoscSlownikaNazwa _rodzajWyswietlonychMapowan;

        #endregion

        public MapowanieRodzajuPaczkiViewModel(IBazaUstawien bazaUstawien, List<WartoscSlownikaNazwa> dostepneRodzajeOpakowan,
            IMessageBoxService messageService, IWindowService windowService, IHistoriaSlownikiOdczyt slownikiProste, bool czyPodlag)
        {
            // czyPodlag turns on preview mode. The first packaging kind and first interface are
            // preselected, or null when their lists are empty; WyswietloneMapowania stays unset
            // until a kind is loaded or a mapping is added.
            CzyPodglad = czyPodlag;
            _bazaUstawien = bazaUstawien;
            _messageService = messageService;
            _windowService = windowService;
            _slownikiProste = slownikiProste;
            // Read from the current profile under the same setting kind that PrzedZapisem writes
            // back.
            Ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<MapowanieRodzajuPaczkiUstawienia>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.RodzajOpakowaniaNaTypPaczki);
            _generatorRodzajowPaczek = new GeneratorRodzajowPaczekFactory(_slownikiProste, bazaUstawien);

            //rodzaje opakowan
            DostepneRodzajeOpakowan = dostepneRodzajeOpakowan.ToObservableCollection();
            WybranyRodzajOpakowania = dostepneRodzajeOpakowan.FirstOrDefault();
            
            //dostepne interfejsy
            DostepneInterfejsy = new ObservableCollection<WartoscEnumZOpisem>();
            foreach (var e in _generatorRodzajowPaczek.GetObslugiwaneInterfejsy())
            {
                // Each interface enum is wrapped with its description, so the list shows text
                // while keeping EnumValue for the casts in DodajMapowanieExecute.
                DostepneInterfejsy.Add(e.GetWartoscZOpisem());
            }
            WybranyInterfejs = DostepneInterfejsy.FirstOrDefault();
        }

        #region Właściwości

        public bool CzyPodglad
        {
            get { return _czyPodglad; }
            // Private setter: preview mode is fixed by the constructor and feeds the CanExecute of
            // add and remove.
            private set
            {
                if (_czyPodglad == value) return;
                _czyPodglad = value;
                OnPropertyChanged(() => DodajMapowanie);
                OnPropertyChanged(() => UsunMapowanie);
                OnPropertyChanged(() => CzyPodglad);
            }
        }

        /// <summary>
        /// Wczytane ustawienia
        /// </summary>
        public MapowanieRodzajuPaczkiUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                // The commands read Ustawienia, so replacing it refreshes all three.
                OnPropertyChanged(() => WybranoRodzajOpakowania);
                OnPropertyChanged(() => DodajMapowanie);
                OnPropertyChanged(() => UsunMapowanie);
                OnPropertyChanged(() => Ustawienia);
            }
        }

        /// <summary>
        /// Dostępne opakowania które tylko mogą zostać w mapowaniu wykorzystane
        /// </summary>
        public ObservableCollection<WartoscSlownikaNazwa> DostepneRodzajeOpakowan
        {
            get { return _dostepneRodzajeOpakowan; }
            set
            {
                if (Equals(_dostepneRodzajeOpakowan, value)) return;
                _dostepneRodzajeOpakowan = value;
                OnPropertyChanged(() => DostepneRodzajeOpakowan);
            }
        }

        /// <summary>
        /// Wybrany rodzaj opakowania
        /// </summary>
        public WartoscSlownikaNazwa WybranyRodzajOpakowania
        {
            get { return _wybranyRodzajOpakowania; }
            set
            {
                // Changing the selection does not reload WyswietloneMapowania; it only refreshes
                // the commands, so the shown list can belong to another kind until
                // WybranoRodzajOpakowania runs.
                if (Equals(_wybranyRodzajOpakowania, value)) return;
                _wybranyRodzajOpakowania = value;
                OnPropertyChanged(() => WybranoRodzajOpakowania);
                OnPropertyChanged(() => DodajMapowanie);
                OnPropertyChanged(() => UsunMapowanie);
                OnPropertyChanged(() => WybranyRodzajOpakowania);
            }
        }

        /// <summary>
        /// Dostępne Interfejsy których można mapowania rodzajów opakowań
        /// </summary>
        public ObservableCollection<WartoscEnumZOpisem> DostepneInterfejsy
        {
            get { return _dostepneInterfejsy; }
            set
            {
                if (Equals(_dostepneInterfejsy, value)) return;
                _dostepneInterfejsy = value;
                OnPropertyChanged(() => DostepneInterfejsy);
            }
        }

        /// <summary>
        /// Wybrany interfejs
        /// </summary>
        public WartoscEnumZOpisem WybranyInterfejs
        {
            get { return _wybranyInterfejs; }
            set
            {
                if (Equals(_wybranyInterfejs, value)) return;
                _wybranyInterfejs = value;
                // Only DodajMapowanie depends on the interface, so UsunMapowanie is not refreshed
                // here.
                OnPropertyChanged(() => DodajMapowanie);
                OnPropertyChanged(() => WybranyInterfejs);
            }
        }
        /// <summary>
        /// Wszystkie obecnie mapowania dla aktualnego wybranego rodzaju paczki
        /// </summary>
        public ObservableCollection<RodzajPaczkiInterfejsuBase> WyswietloneMapowania
        {
            get { return _wyswietloneMapowania; }
            set
            {
                if (Equals(_wyswietloneMapowania, value)) return;
                _wyswietloneMapowania = value;
                OnPropertyChanged(() => WybranoRodzajOpakowania);
                OnPropertyChanged(() => DodajMapowanie);
                OnPropertyChanged(() => UsunMapowanie);
                OnPropertyChanged(() => WyswietloneMapowania);
            }
        }

        /// <summary>
        /// Wybrane mapowanie z aktualnej wyswietlanej listy
        /// </summary>
        public RodzajPaczkiInterfejsuBase WybraneMapowanie
        {
            get { return _wybraneMapowanie; }
            set
            {
                if (Equals(_wybraneMapowanie, value)) return;
                _wybraneMapowanie = value;
                OnPropertyChanged(() => UsunMapowanie);
                OnPropertyChanged(() => WybraneMapowanie);
            }
        }

        #endregion

        #region Komendy

        public ICommand WybranoRodzajOpakowania
        {
            // Enabled whenever a packaging kind is selected, including in preview mode, because it
            // only loads mappings for display.
            get { return new RelayCommand(WybranoRodzajOpakowaniaExecute, () => (WybranyRodzajOpakowania != null)); }
        }

        public void WybranoRodzajOpakowaniaExecute()
        {
            _rodzajWyswietlonychMapowan = WybranyRodzajOpakowania;
            // GetDlaSlownika returns the stored mappings for the kind's dictionary ID. The first
            // is preselected, or none when the kind has no mappings.
            WyswietloneMapowania = Ustawienia.GetDlaSlownika(WybranyRodzajOpakowania.ID).ToObservableCollection();
            WybraneMapowanie = WyswietloneMapowania.FirstOrDefault();
        }

        public ICommand DodajMapowanie
        {
            // Enabled outside preview mode whenever an interface is selected.
            get { return new RelayCommand(DodajMapowanieExecute, () => (!CzyPodglad && WybranyInterfejs != null)); }
        }

        public void DodajMapowanieExecute()
        {
            // Duplicate check against the stored mappings of the current package type.
            if (Ustawienia.GetDlaSlownika(WybranyRodzajOpakowania.ID).FirstOrDefault(x => x.Api == (InterfejsPrzewoznika)WybranyInterfejs.EnumValue) != null)
            {
                // A packaging kind holds at most one mapping per API. For example, if kind ID 3
                // already maps to the selected interface, this error is shown and nothing changes.
                // The check reads the stored settings rather than WyswietloneMapowania.
                _messageService.ShowError($"Istnieje już mapowanie dla api: {WybranyInterfejs.Opis}", "Dodawanie");
                return;
            }
            var api = (InterfejsPrzewoznika)WybranyInterfejs.EnumValue;

            try
            {
                // Any exception from getting the generator, its package types or the conversion is
                // logged and shown by the catch below, and no mapping is added.
                var generator = _generatorRodzajowPaczek.Get(api);
                var dostepneEnumy = generator.GetWszystkie();

                var windowModel = new WybierzObiektViewModel(
                    $"Wybierz rodzaj paczki stosowany w {api} dla rodzaju opakowania '{WybranyRodzajOpakowania.Nazwa}'", dostepneEnumy);

                _windowService.ShowWindow(windowModel, "Wybór rodzaju paczki");

                // Closing the picker without saving (CzyZapisany false) leaves the settings
                // untouched.
                if (!windowModel.CzyZapisany)
                    return;

                // The picked item is converted into the interface's mapping type and stored under
                // the selected kind.
                var rodzajKonwerter = generator.Konwertuj(windowModel.WybranyObiekt);
                Ustawienia.Dodaj(WybranyRodzajOpakowania, rodzajKonwerter);

                // The display then switches to the kind just edited, and the new mapping is
                // selected by its API.
                _rodzajWyswietlonychMapowan = WybranyRodzajOpakowania;

                WyswietloneMapowania = Ustawienia.GetDlaSlownika(WybranyRodzajOpakowania.ID).ToObservableCollection();
                WybraneMapowanie = WyswietloneMapowania.FirstOrDefault(x => x.Api == api);
            }
            catch (Exception ex)
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        public ICommand UsunMapowanie
        {
            // Enabled outside preview mode whenever a mapping is selected.
            get { return new RelayCommand(UsunMapowanieExecute, () => (!CzyPodglad && WybraneMapowanie != null)); }
        }

        public void UsunMapowanieExecute()
        {
            // Removal needs a Yes answer; the prompt names the displayed kind, the API and the
            // mapping's text.
            if (_messageService.ShowQuestion($"Czy na pewno chcesz usunąć mapowanie : '{_rodzajWyswietlonychMapowan.Nazwa}' - {WybraneMapowanie.Api} - {WybraneMapowanie.ToString()}?", "Usuwanie") != MessageBoxResult.Yes)
                return;
            
            // Removal is keyed by the displayed kind's ID and the mapping's API, matching the
            // one-mapping-per-API rule. The list is then reloaded and its first entry selected.
            Ustawienia.Usun(_rodzajWyswietlonychMapowan.ID, WybraneMapowanie.Api);
            WyswietloneMapowania = Ustawienia.GetDlaSlownika(_rodzajWyswietlonychMapowan.ID).ToObservableCollection();
            WybraneMapowanie = WyswietloneMapowania.FirstOrDefault();
        }
        #endregion

        #region Implementacja Przysłonięć

        public override bool PrzedZapisem()
        {
            // The whole in-memory table is serialized to an XML string and stored for the current
            // profile under the kind it was read from; the method always returns true.
            _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.RodzajOpakowaniaNaTypPaczki, ModelSTD.UTILS.SerializacjaXml.SerializeObjectToString(Ustawienia));
            return true;
        }

        #endregion
    }
}
