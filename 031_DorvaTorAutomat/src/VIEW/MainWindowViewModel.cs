/*
 * Main window view model for task groups. The constructor loads the group definitions of the
 * current profile and wraps each one in a GrupaZadan that shares a single task factory and event
 * log, then starts the schedules marked to start at launch. Adding, editing and removing groups
 * changes only the displayed collection, and ZapiszZmiany writes the definitions back to the
 * profile as XML. Other commands show or delete the selected group's logged events, run its tasks
 * once, edit its schedule, and start or stop it. Several actions check the AutoTask feature flag
 * and show a notice instead of running when it is off.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Automat.MODEL;
using DorvaTor.Automat.MODEL.OPERACJE;
using DorvaTor.Model.Baza;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.LICENCJA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Automat.VIEW
{
    public class MainWindowViewModel : ViewModelBase, INotifyPropertyChanged
    {
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly IBazaUstawien _bazaUstawien;
        private readonly Historia _historia;
        private readonly BazaDanychPP _historiaCore;
        private readonly HistoriaAutomat _historiaAutomat;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private DefinicjeGrup _definicje;
        private readonly ZadanieFactory _zadaniaFactory;

        public MainWindowViewModel(Historia historia, BazaDanychPP historiaCore, IWindowService windowService,
            IMessageBoxService messageService, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            _historia = historia;
            // The settings store is the same Historia object seen through IBazaUstawien, so
            // reading and saving the profile setting both go through the history object.
            _bazaUstawien = _historia;
            _historiaCore = historiaCore;
            _windowService = windowService;
            _messageService = messageService;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;

            // One factory and one HistoriaAutomat are shared by every GrupaZadan created in this
            // class, so all groups record their events to the same log.
            _zadaniaFactory = new ZadanieFactory(_historia, _historiaCore);
            // The task log uses the history's database connection string.
            _historiaAutomat = new HistoriaAutomat(_historia.Baza.ConnectionString);

            // Order matters: WystartujHarmonogramy iterates WyswietloneGrupy, which exists only
            // after the definitions are loaded.
            WczytajDefinicje();
            WystartujHarmonogramy();
        }

        private void WczytajDefinicje()
        {
            _definicje =
                _bazaUstawien.PobierzUstawienieAktualnegoProfilu<DefinicjeGrup>(
                    RodzajUstawienia.AutomatGrupyZadan);
            // GrupaZadan keeps the definition object it is given, so the wrappers and
            // _definicje.Grupy share the same definitions. A schedule edited through a wrapper is
            // therefore already part of _definicje.
            WyswietloneGrupy = _definicje.Grupy.Select(x => new GrupaZadan(x, _zadaniaFactory, _historiaAutomat))
                .ToObservableCollection();
            // The old selection is dropped because every wrapper has just been replaced by a new
            // object.
            WybranaGrupaZadan = null;
        }

        private void WystartujHarmonogramy()
        {
            // With AutoTask off, no schedule starts at launch. Groups without a Harmonogram are
            // skipped.
            if (!AdminPrefs.Instance.FunkcjeWWersjach.AutoTask) return;

            foreach (var grupa in WyswietloneGrupy)
                if (grupa.Definicja.Harmonogram != null && grupa.Definicja.Harmonogram.StartPrzyUruchomieniu)
                    grupa.UruchomWedlugHarmonogramu();
        }

        #region wlasnosci wizualne

        private ObservableCollection<GrupaZadan> _wyswietloneGrupy;

        /// <summary>
        /// Each command property builds a new RelayCommand on every read. Raising PropertyChanged
        /// for a command name makes bindings fetch a fresh command, which re-evaluates its
        /// CanExecute against the new state.
        /// </summary>
        public ObservableCollection<GrupaZadan> WyswietloneGrupy
        {
            get { return _wyswietloneGrupy; }
            set
            {
                if (Equals(_wyswietloneGrupy, value)) return;
                _wyswietloneGrupy = value;
                OnPropertyChanged(EventArgsCache.DodajNowaGrupe);
                OnPropertyChanged(EventArgsCache.EdytujGrupe);
                OnPropertyChanged(EventArgsCache.UsunGrupe);
                OnPropertyChanged(EventArgsCache.ZapiszZmiany);
                OnPropertyChanged(EventArgsCache.WyswietloneGrupy);
            }
        }

        private GrupaZadan _wybranaGrupaZadan;

        /// <summary>
        /// Every listed command's availability depends on the selection, so all of them are
        /// re-announced when the selection changes.
        /// </summary>
        public GrupaZadan WybranaGrupaZadan
        {
            get { return _wybranaGrupaZadan; }
            set
            {
                if (Equals(_wybranaGrupaZadan, value)) return;
                _wybranaGrupaZadan = value;
                OnPropertyChanged(EventArgsCache.EdytujGrupe);
                OnPropertyChanged(EventArgsCache.UsunGrupe);
                OnPropertyChanged(EventArgsCache.WyswietlZdarzeniaDoGrupy);
                OnPropertyChanged(EventArgsCache.UsunZdarzeniaDlaGrupy);
                OnPropertyChanged(EventArgsCache.WykonajZadaniaZGrupy);
                OnPropertyChanged(EventArgsCache.EdytujHarmonogram);
                OnPropertyChanged(EventArgsCache.UruchomHarmonogram);
                OnPropertyChanged(EventArgsCache.ZatrzymajHarmonogram);
                OnPropertyChanged(EventArgsCache.WybranaGrupaZadan);
            }
        }


        /// <summary>
        /// The field is null until events are first displayed, and UsunZdarzeniaDlaGrupyExecute
        /// checks for that.
        /// </summary>
        private ObservableCollection<InformacjaOZdarzeniu> _wyswietloneZdarzenia;

        public ObservableCollection<InformacjaOZdarzeniu> WyswietloneZdarzenia
        {
            get { return _wyswietloneZdarzenia; }
            set
            {
                if (Equals(_wyswietloneZdarzenia, value)) return;
                _wyswietloneZdarzenia = value;
                OnPropertyChanged(EventArgsCache.UsunZdarzeniaDlaGrupy);
                OnPropertyChanged(EventArgsCache.WyswietloneZdarzenia);
            }
        }

        private InformacjaOZdarzeniu _wybraneZdarzenie;

        public InformacjaOZdarzeniu WybraneZdarzenie
        {
            get { return _wybraneZdarzenie; }
            set
            {
                if (Equals(_wybraneZdarzenie, value)) return;
                _wybraneZdarzenie = value;
                OnPropertyChanged(EventArgsCache.WybraneZdarzenie);
            }
        }

        #endregion

        #region komendy

        public ICommand DodajNowaGrupe => new RelayCommand(DodajNowaGrupeExecute, () => true);

        private void DodajNowaGrupeExecute()
        {
            if (!AdminPrefs.Instance.FunkcjeWWersjach.AutoTask)
            {
                BrakWWersji.Info(_messageService);
                return;
            }
            
            // The new definition gets a fresh 32-hex-character Guid. Editing later finds the row
            // by it, and event queries filter by it. The group is added only if the dialog reports
            // it was saved, and it reaches the profile only through ZapiszZmiany.
            var modelNowa = new EdycjaDefinicjiGrupyZadanViewModel(new DefinicjaGrupyZadan
            {
                Guid = Guid.NewGuid().ToString("N")
            }, _windowService, _messageService, _bazaUstawien);
            _windowService.ShowWindow(modelNowa, "Nowa grupa");
            if (!modelNowa.CzyZapisany) return;

            var nowaGrupa = new GrupaZadan(modelNowa.Definicja, _zadaniaFactory, _historiaAutomat);
            WyswietloneGrupy.Add(nowaGrupa);
            WybranaGrupaZadan = nowaGrupa;
        }

        public ICommand EdytujGrupe => new RelayCommand(EdytujGrupeExecute, () => WybranaGrupaZadan != null && !WybranaGrupaZadan.CzyUruchomionyHarmonogram);

        private void EdytujGrupeExecute()
        {
            if (!AdminPrefs.Instance.FunkcjeWWersjach.AutoTask)
            {
                BrakWWersji.Info(_messageService);
                return;
            }
            
            var model = new EdycjaDefinicjiGrupyZadanViewModel(WybranaGrupaZadan.Definicja, _windowService, _messageService, _bazaUstawien);
            _windowService.ShowWindow(model, "Edycja grupy");
            if (!model.CzyZapisany) return;

            // The row is found by Definicja.Guid and its wrapper is replaced with a new
            // GrupaZadan. CanExecute allows this only while the schedule is stopped, so no running
            // timer belongs to the wrapper being replaced.
            for (int i = 0; i < WyswietloneGrupy.Count; i++)
                if (WyswietloneGrupy[i].Definicja.Guid == model.Definicja.Guid)
                {
                    var nowaGrupa = new GrupaZadan(model.Definicja, _zadaniaFactory, _historiaAutomat);
                    WyswietloneGrupy[i] = nowaGrupa;
                    break;
                }
        }

        public ICommand UsunGrupe => new RelayCommand(UsunGrupeExecute, () => WybranaGrupaZadan != null && !WybranaGrupaZadan.CzyUruchomionyHarmonogram);

        private void UsunGrupeExecute()
        {
            if (_messageService.ShowQuestion($"Czy na pewno chcesz usunąc grupę '{WybranaGrupaZadan.Definicja.Nazwa}'?", "Usuwanie") !=
                MessageBoxResult.Yes) return;

            // This removes the group only from the displayed list. The saved profile changes only
            // when ZapiszZmiany runs.
            WyswietloneGrupy.Remove(WybranaGrupaZadan);
            WybranaGrupaZadan = null;
        }

        public ICommand ZapiszZmiany => new RelayCommand(ZapiszZmianyExecute, () => true);

        private void ZapiszZmianyExecute()
        {
            if (!AdminPrefs.Instance.FunkcjeWWersjach.AutoTask)
            {
                BrakWWersji.Info(_messageService);
                return;
            }
            
            // Rebuilding the list from the displayed wrappers carries additions, edits, removals
            // and the current order into the saved setting.
            _definicje.Grupy = WyswietloneGrupy.Select(x => x.Definicja).ToList();
            _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.AutomatGrupyZadan, SerializacjaXml.SerializeObjectToString(_definicje));
        }

        public ICommand WyswietlZdarzeniaDoGrupy => new RelayCommand(WyswietlZdarzeniaDoGrupyExecute, () => WybranaGrupaZadan != null);

        private void WyswietlZdarzeniaDoGrupyExecute()
        {
            var zdarzenia = _historiaAutomat.PobierzDlaGrupy(WybranaGrupaZadan.Definicja.Guid);
            // The whole displayed list is replaced with the selected group's events, read by its
            // Guid.
            WyswietloneZdarzenia = zdarzenia.ToObservableCollection();
        }

        public ICommand UsunZdarzeniaDlaGrupy => new RelayCommand(UsunZdarzeniaDlaGrupyExecute, () => WybranaGrupaZadan != null);

        private void UsunZdarzeniaDlaGrupyExecute()
        {
            if (_messageService.ShowQuestion($"Czy na pewno usunąć wszystkie zdarzenia przypisane do grupy '{WybranaGrupaZadan.Definicja.Nazwa}'?", "Usuwanie zdarzeń") !=
                MessageBoxResult.Yes) return;

            // Events are deleted from the log first and then from the displayed list. ToList takes
            // a snapshot so the collection is not modified while it is being enumerated.
            _historiaAutomat.UsunZdarzeniaGrupy(WybranaGrupaZadan.Definicja.Guid);

            if (WyswietloneZdarzenia == null) return;

            foreach (var zdarzenie in WyswietloneZdarzenia.Where(x => x.GuidGrupy == WybranaGrupaZadan.Definicja.Guid).ToList())
                WyswietloneZdarzenia.Remove(zdarzenie);
        }

        public ICommand WykonajZadaniaZGrupy => new RelayCommand(WykonajZadaniaZGrupyExecute, () => WybranaGrupaZadan != null && !WybranaGrupaZadan.CzyUruchomionyHarmonogram);

        private void WykonajZadaniaZGrupyExecute()
        {
            if (!AdminPrefs.Instance.FunkcjeWWersjach.AutoTask)
            {
                BrakWWersji.Info(_messageService);
                return;
            }
            
            // This runs synchronously, so the command does not return until every task in the
            // group has finished.
            WybranaGrupaZadan.WykonajZadania();
        }
        
        

        public ICommand EdytujHarmonogram => new RelayCommand(EdytujHarmonogramExecute, () => WybranaGrupaZadan != null && !WybranaGrupaZadan.CzyUruchomionyHarmonogram);

        private void EdytujHarmonogramExecute()
        {
            // The dialog edits a clone made by SerializacjaXml.KlonujSerializujac. Its result is
            // then assigned to the definition that _definicje also holds, so ZapiszZmiany will
            // persist it.
            var kopia = SerializacjaXml.KlonujSerializujac(WybranaGrupaZadan.Definicja.Harmonogram);
            var edytowany =(HarmonogramZadania)KonfiguracjaOknoGeneryczne(kopia, "Harmonogram", _windowService);
            WybranaGrupaZadan.Definicja.Harmonogram = edytowany;
        }

        public ICommand UruchomHarmonogram => new RelayCommand(UruchomHarmonogramExecute, () => WybranaGrupaZadan != null && !WybranaGrupaZadan.CzyUruchomionyHarmonogram);

        private void UruchomHarmonogramExecute()
        {
            if (!AdminPrefs.Instance.FunkcjeWWersjach.AutoTask)
            {
                BrakWWersji.Info(_messageService);
                return;
            }
            
            // This repeats the CanExecute condition for callers that execute the command without
            // checking it first.
            if (WybranaGrupaZadan.CzyUruchomionyHarmonogram)
            {
                _messageService.ShowError("Harmonogram został już uruchomiony");
                return;
            }
            WybranaGrupaZadan.UruchomWedlugHarmonogramu();
        }

        public ICommand ZatrzymajHarmonogram =>
            new RelayCommand(ZatrzymajHarmonogramExecute, () => WybranaGrupaZadan != null && WybranaGrupaZadan.CzyUruchomionyHarmonogram);

        private void ZatrzymajHarmonogramExecute()
        {
            // CanExecute requires a running schedule, so the group's timer has already been
            // created.
            WybranaGrupaZadan.ZatrzymajHarmonogram();
        }

        #endregion

        #region interfejs INotifyPropertyChanged

        /// <summary>
        /// As in GrupaZadan, the field target keeps the event's subscribers out of serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
