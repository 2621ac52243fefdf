/*
 * Backs a settings dialog that maps the external value lists (the properties ending in SubiektGT)
 * onto the application's own dictionary values and VAT rates, and picks a default principal, all
 * held in a SubiektGTDoZlecenie object. The full constructor copies the stored mapping lists and
 * the filtered dictionary values into observable collections that the view edits. Nothing is
 * written back until ZapiszExecute copies all six mapping collections into Ustawienia as new lists
 * and calls its Zapisz. Command properties build a fresh RelayCommand on each read, so setters
 * raise PropertyChanged for command names to make bound controls fetch it again and re-check
 * whether it can run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows;
using DorvaTor.View.COMMON;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.Model.COMON;
using DevExpress.Xpf.Core;
using System.Windows.Input;
using DorvaTor.Model.HISTORIA;
using DorvaTor.View.KONTRAHENCI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;

namespace DorvaTor.SUBIEKT_GT.DO_ZLECENIE
{
    public class SubiektGTDoZlecenieViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// History object handed on to the contractor picker; it stays null after the parameterless
        /// constructor, which keeps WybierzZleceniodawce disabled.
        /// </summary>
        private Historia _historia;
        /// <summary>
        /// Kept only to pass to WyborKontrahentaViewModel when the principal picker opens, together
        /// with _kraje below.
        /// </summary>
        private List<WartoscSlownika> _wartosci;
        private List<Kraj> _kraje;
        #region Kontruktory
        /// <summary>
        /// Gives every collection an empty value and the settings a new SubiektGTDoZlecenie, so
        /// bindings never meet a null collection.
        /// </summary>
        public SubiektGTDoZlecenieViewModel()
        {
            Inicjalizacja();
        }

        /// <summary>
        /// All list arguments and the six mapping lists inside ustawienia must be non-null, because
        /// the ObservableCollection constructor throws ArgumentNullException on a null source. The
        /// observable collections are copies of those lists, so adding or removing mappings here
        /// leaves ustawienia's lists untouched until ZapiszExecute; the mapping objects themselves
        /// are shared.
        /// </summary>
        public SubiektGTDoZlecenieViewModel(List<string> rodzajeDokumentowSubiektGT,
        List<string> rodzajeTowaruSubiektGT,
        List<string> rodzajeKontrahentaSubiektGT,
        List<string> rodzajePlatnosciSubiektGT,
        List<string> rodzajeAdresuSubiektGT,
        List<string> stawkiVATSubiektGT,
        List<StawkaPodatku> stawkiVAT,
        List<WartoscSlownika> wartosci,
        List<Kraj> kraje,
        Historia historia, SubiektGTDoZlecenie ustawienia)
        {
            // Ustawienia must be set before the priority rebinding below, which reads and writes
            // Ustawienia.DomyslnyPriorytet. No handler can be attached yet, so the setter's
            // notifications reach nobody.
            Ustawienia = ustawienia;
            _wartosci = wartosci;
            _kraje = kraje;
            _historia = historia;
            // Each dictionary list is the shared wartosci filtered by IdSlownika. For example,
            // only values whose IdSlownika equals (int)SlownikDefionowany.RodzajPriorytetu become
            // priority choices, and a value with any other IdSlownika is left out of this list.
            ListaPriorytetow = new ObservableCollection<WartoscSlownika>(wartosci.Where(w => w.IdSlownika == (int)SlownikDefionowany.RodzajPriorytetu).ToList());
            // Rebinds the default priority to the matching instance from ListaPriorytetow, so a
            // selector bound to that list finds it by reference. If no ID matches, the default
            // becomes null. If the stored default is null, it stays null.
            Ustawienia.DomyslnyPriorytet = ListaPriorytetow.Where(p => p.ID == Ustawienia.DomyslnyPriorytet?.ID).FirstOrDefault();
            StawkiVATSubiektGT = new ObservableCollection<string>(stawkiVATSubiektGT);
            StawkiVAT = new ObservableCollection<StawkaPodatku>(stawkiVAT);
            MapowanieStawekVAT = new ObservableCollection<MapowanieStawkiVAT>(ustawienia.MapowanieStawekVAT);
            RodzajeDokumentowSubiektGT = new ObservableCollection<string>(rodzajeDokumentowSubiektGT);
            // Each mapping group pairs three collections: the external strings, the local
            // dictionary values for one SlownikDefionowany id, and the editable mapping list taken
            // from the settings.
            RodzajeZlecen = new ObservableCollection<WartoscSlownika>(wartosci.Where(w => w.IdSlownika == (int)SlownikDefionowany.RodzajZlecenia).ToList());
            MapowanieZlecen = new ObservableCollection<MapowanieSlownika>(ustawienia.MapowanieRodzajuZlecenia);
            RodzajeKontrahentaSubiektGT = new ObservableCollection<string>(rodzajeKontrahentaSubiektGT);
            RodzajeKontrahenta = new ObservableCollection<WartoscSlownika>(wartosci.Where(w => w.IdSlownika == (int)SlownikDefionowany.RodzajKontrahenta).ToList());
            MapowanieKontrahentow = new ObservableCollection<MapowanieSlownika>(ustawienia.MapowanieRodzajuKontrahenta);
            RodzajeAdresuSubiektGT = new ObservableCollection<string>(rodzajeAdresuSubiektGT);
            RodzajeAdresu = new ObservableCollection<WartoscSlownika>(wartosci.Where(w => w.IdSlownika == (int)SlownikDefionowany.RodzajAdresu).ToList());
            MapowanieAdresow = new ObservableCollection<MapowanieSlownika>(ustawienia.MapowanieRodzajuAdresow);
            RodzajeTowaruSubiektGT = new ObservableCollection<string>(rodzajeTowaruSubiektGT);
            RodzajeAsortymentu = new ObservableCollection<WartoscSlownika>(wartosci.Where(w => w.IdSlownika == (int)SlownikDefionowany.RodzajAsortymentu).ToList());
            MapowanieAsortymentu = new ObservableCollection<MapowanieSlownika>(ustawienia.MapowanieAsortymentu);
            RodzajePlatnosciSubiektGT = new ObservableCollection<string>(rodzajePlatnosciSubiektGT);
            RodzajePlatnosci = new ObservableCollection<WartoscSlownika>(wartosci.Where(w => w.IdSlownika == (int)SlownikDefionowany.RodzajPlatnosci).ToList());
            MapowaniePlatnosci = new ObservableCollection<MapowanieSlownika>(ustawienia.MapowaniePlatnosci);

        }
        /// <summary>
        /// Sets every collection property to an empty collection so the view can bind without null
        /// checks. The selected-item fields stay null, so the add and remove mapping commands stay
        /// disabled until the user picks something.
        /// </summary>
        private void Inicjalizacja()
        {
            _wartosci = new List<WartoscSlownika>();
            _kraje = new List<Kraj>();
            Ustawienia = new SubiektGTDoZlecenie();
            ListaPriorytetow = new ObservableCollection<WartoscSlownika>();
            RodzajeDokumentowSubiektGT = new ObservableCollection<string>();

            RodzajeTowaruSubiektGT = new ObservableCollection<string>();

            RodzajePlatnosciSubiektGT = new ObservableCollection<string>();

            RodzajeAdresuSubiektGT = new ObservableCollection<string>();

            StawkiVATSubiektGT = new ObservableCollection<string>();
            MapowanieStawekVAT = new ObservableCollection<MapowanieStawkiVAT>();
            StawkiVAT = new ObservableCollection<StawkaPodatku>();

            RodzajeZlecen = new ObservableCollection<WartoscSlownika>();
            MapowanieZlecen = new ObservableCollection<MapowanieSlownika>();

            RodzajeKontrahentaSubiektGT = new ObservableCollection<string>();
            RodzajeKontrahenta = new ObservableCollection<WartoscSlownika>();
            MapowanieKontrahentow = new ObservableCollection<MapowanieSlownika>();

            RodzajeAdresu = new ObservableCollection<WartoscSlownika>();
            MapowanieAdresow = new ObservableCollection<MapowanieSlownika>();

            RodzajeAsortymentu = new ObservableCollection<WartoscSlownika>();
            MapowanieAsortymentu = new ObservableCollection<MapowanieSlownika>();

            RodzajePlatnosci = new ObservableCollection<WartoscSlownika>();
            MapowaniePlatnosci = new ObservableCollection<MapowanieSlownika>();
        }
        #endregion
        #region Właściwości
        private SubiektGTDoZlecenie _ustawienia;
        /// <summary>
        /// Also raises notices for WybierzZleceniodawce and Zapisz, so controls bound to those
        /// commands fetch new RelayCommand instances and re-check CanExecute against the new
        /// settings. Equals here is object.Equals, so assigning the same instance does nothing.
        /// </summary>
        public SubiektGTDoZlecenie Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybierzZleceniodawce)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zapisz)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
            }
        }
        private ObservableCollection<WartoscSlownika> _listaPriorytetow;
        public ObservableCollection<WartoscSlownika> ListaPriorytetow
        {
            get { return _listaPriorytetow; }
            set
            {
                if (Equals(_listaPriorytetow, value))
                    return;
                _listaPriorytetow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ListaPriorytetow)));
            }
        }
        private ObservableCollection<string> _rodzajeDokumentowSubiektGT;
        /// <summary>
        /// Collection setters compare with object.Equals, so replacing a collection notifies the
        /// view, while adding or removing items raises only the collection's own CollectionChanged,
        /// not this property's notice.
        /// </summary>
        public ObservableCollection<string> RodzajeDokumentowSubiektGT
        {
            get { return _rodzajeDokumentowSubiektGT; }
            set
            {
                if (Equals(_rodzajeDokumentowSubiektGT, value))
                    return;
                _rodzajeDokumentowSubiektGT = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajeDokumentowSubiektGT)));
            }
        }
        private ObservableCollection<WartoscSlownika> _rodzajeZlecen;
        public ObservableCollection<WartoscSlownika> RodzajeZlecen
        {
            get { return _rodzajeZlecen; }
            set
            {
                if (Equals(_rodzajeZlecen, value))
                    return;
                _rodzajeZlecen = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajeZlecen)));
            }
        }
        private ObservableCollection<MapowanieSlownika> _mapowanieZlecen;
        /// <summary>
        /// Replacing a mapping collection also re-announces Zapisz. Since CanZapiszExecute returns
        /// true, that re-check never disables saving.
        /// </summary>
        public ObservableCollection<MapowanieSlownika> MapowanieZlecen
        {
            get { return _mapowanieZlecen; }
            set
            {
                if (Equals(_mapowanieZlecen, value))
                    return;
                _mapowanieZlecen = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zapisz)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MapowanieZlecen)));
            }
        }
        private ObservableCollection<string> _rodzajeTowaruSubiektGT;
        public ObservableCollection<string> RodzajeTowaruSubiektGT
        {
            get { return _rodzajeTowaruSubiektGT; }
            set
            {
                if (Equals(_rodzajeTowaruSubiektGT, value))
                    return;
                _rodzajeTowaruSubiektGT = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajeTowaruSubiektGT)));
            }
        }
        private ObservableCollection<WartoscSlownika> _rodzajeAsortymentu;
        public ObservableCollection<WartoscSlownika> RodzajeAsortymentu
        {
            get { return _rodzajeAsortymentu; }
            set
            {
                if (Equals(_rodzajeAsortymentu, value))
                    return;
                _rodzajeAsortymentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajeAsortymentu)));
            }
        }
        private ObservableCollection<MapowanieSlownika> _mapowanieAsortymentu;
        public ObservableCollection<MapowanieSlownika> MapowanieAsortymentu
        {
            get { return _mapowanieAsortymentu; }
            set
            {
                if (Equals(_mapowanieAsortymentu, value))
                    return;
                _mapowanieAsortymentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zapisz)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MapowanieAsortymentu)));
            }
        }

        private ObservableCollection<string> _stawkiVATSubiektGT;
        public ObservableCollection<string> StawkiVATSubiektGT
        {
            get { return _stawkiVATSubiektGT; }
            set
            {
                if (Equals(_stawkiVATSubiektGT, value))
                    return;
                _stawkiVATSubiektGT = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StawkiVATSubiektGT)));
            }
        }
        private string _wybranaStawkaVATSubiektGT;
        /// <summary>
        /// string.Equals compares by value and accepts null, so reselecting the same symbol raises
        /// nothing. A real change re-announces DodajMapowanieStawki so its button re-checks that
        /// both sides of the mapping are chosen.
        /// </summary>
        public string WybranaStawkaVATSubiektGT
        {
            get { return _wybranaStawkaVATSubiektGT; }
            set
            {
                if (string.Equals(_wybranaStawkaVATSubiektGT, value))
                    return;
                _wybranaStawkaVATSubiektGT = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajMapowanieStawki)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranaStawkaVATSubiektGT)));
            }
        }
        private ObservableCollection<StawkaPodatku> _stawkiVAT;
        public ObservableCollection<StawkaPodatku> StawkiVAT
        {
            get { return _stawkiVAT; }
            set
            {
                if (Equals(_stawkiVAT, value))
                    return;
                _stawkiVAT = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StawkiVAT)));
            }
        }
        private StawkaPodatku _wybranaStawkaVAT;
        /// <summary>
        /// Second half of the add condition; a change re-announces DodajMapowanieStawki just like
        /// the external symbol does.
        /// </summary>
        public StawkaPodatku WybranaStawkaVAT
        {
            get { return _wybranaStawkaVAT; }
            set
            {
                if (Equals(_wybranaStawkaVAT, value))
                    return;
                _wybranaStawkaVAT = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajMapowanieStawki)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranaStawkaVAT)));
            }
        }
        private MapowanieStawkiVAT _wybraneMpowanieStawekVAT;
        /// <summary>
        /// Selection in the mapping list; a change re-announces UsunMapowanieStawki, so removing is
        /// enabled only while a mapping is selected.
        /// </summary>
        public MapowanieStawkiVAT WybraneMpowanieStawekVAT
        {
            get { return _wybraneMpowanieStawekVAT; }
            set
            {
                if (Equals(_wybraneMpowanieStawekVAT, value))
                    return;
                _wybraneMpowanieStawekVAT = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UsunMapowanieStawki)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybraneMpowanieStawekVAT)));
            }
        }
        private ObservableCollection<MapowanieStawkiVAT> _mapowanieStawekVAT;
        /// <summary>
        /// Replacing this collection re-announces the add, remove and save commands. Mappings added
        /// by DodajMapowanieStawkiExecute or removed by UsunMapowanieStawkiExecute change the
        /// collection in place and do not run this setter.
        /// </summary>
        public ObservableCollection<MapowanieStawkiVAT> MapowanieStawekVAT
        {
            get { return _mapowanieStawekVAT; }
            set
            {
                if (Equals(_mapowanieStawekVAT, value))
                    return;
                _mapowanieStawekVAT = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajMapowanieStawki)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UsunMapowanieStawki)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zapisz)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MapowanieStawekVAT)));
            }
        }

        private ObservableCollection<string> _rodzajeKontrahentaSubiektGT;
        public ObservableCollection<string> RodzajeKontrahentaSubiektGT
        {
            get { return _rodzajeKontrahentaSubiektGT; }
            set
            {
                if (Equals(_rodzajeKontrahentaSubiektGT, value))
                    return;
                _rodzajeKontrahentaSubiektGT = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajeKontrahentaSubiektGT)));
            }
        }
        private ObservableCollection<WartoscSlownika> _rodzajeKontrahenta;
        public ObservableCollection<WartoscSlownika> RodzajeKontrahenta
        {
            get { return _rodzajeKontrahenta; }
            set
            {
                if (Equals(_rodzajeKontrahenta, value))
                    return;
                _rodzajeKontrahenta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajeKontrahenta)));
            }
        }
        private ObservableCollection<MapowanieSlownika> _mapowanieKontrahentow;
        public ObservableCollection<MapowanieSlownika> MapowanieKontrahentow
        {
            get { return _mapowanieKontrahentow; }
            set
            {
                if (Equals(_mapowanieKontrahentow, value))
                    return;
                _mapowanieKontrahentow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zapisz)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MapowanieKontrahentow)));
            }
        }
        private ObservableCollection<string> _rodzajePlatnosciSubiektGT;
        public ObservableCollection<string> RodzajePlatnosciSubiektGT
        {
            get { return _rodzajePlatnosciSubiektGT; }
            set
            {
                if (Equals(_rodzajePlatnosciSubiektGT, value))
                    return;
                _rodzajePlatnosciSubiektGT = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajePlatnosciSubiektGT)));
            }
        }
        private ObservableCollection<WartoscSlownika> _rodzajePlatnosci;
        public ObservableCollection<WartoscSlownika> RodzajePlatnosci
        {
            get { return _rodzajePlatnosci; }
            set
            {
                if (Equals(_rodzajePlatnosci, value)) return;
                _rodzajePlatnosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajePlatnosci)));
            }
        }
        private ObservableCollection<MapowanieSlownika> _mapowaniePlatnosci;
        public ObservableCollection<MapowanieSlownika> MapowaniePlatnosci
        {
            get { return _mapowaniePlatnosci; }
            set
            {
                if (Equals(_mapowaniePlatnosci, value))
                    return;
                _mapowaniePlatnosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zapisz)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MapowaniePlatnosci)));
            }
        }
        private ObservableCollection<string> _rodzajeAdresuSubiektGT;
        public ObservableCollection<string> RodzajeAdresuSubiektGT
        {
            get { return _rodzajeAdresuSubiektGT; }
            set
            {
                if (Equals(_rodzajeAdresuSubiektGT, value)) return;
                _rodzajeAdresuSubiektGT = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajeAdresuSubiektGT)));
            }
        }
        private ObservableCollection<WartoscSlownika> _rodzajeAdresu;
        public ObservableCollection<WartoscSlownika> RodzajeAdresu
        {
            get { return _rodzajeAdresu; }
            set
            {
                if (Equals(_rodzajeAdresu, value)) return;
                _rodzajeAdresu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajeAdresu)));
            }
        }
        private ObservableCollection<MapowanieSlownika> _mapowanieAdresow;
        public ObservableCollection<MapowanieSlownika> MapowanieAdresow
        {
            get { return _mapowanieAdresow; }
            set
            {
                if (Equals(_mapowanieAdresow, value))
                    return;
                _mapowanieAdresow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zapisz)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MapowanieAdresow)));
            }
        }
        #endregion
        #region Komendy
        /// <summary>
        /// Each read returns a new RelayCommand tied to the two methods below; the state it checks
        /// lives in this view model, not in the command.
        /// </summary>
        public ICommand DodajMapowanieStawki
        {
            get { return new RelayCommand(DodajMapowanieStawkiExecute, CanDodajMapowanieStawkiExecute); }
        }
        public bool CanDodajMapowanieStawkiExecute()
        {
            // Both sides are required: a null or empty external symbol, or no local rate, keeps
            // the add command disabled.
            return !string.IsNullOrEmpty(WybranaStawkaVATSubiektGT) && WybranaStawkaVAT != null;
        }
        public void DodajMapowanieStawkiExecute()
        {
            // Each external symbol maps to at most one rate. With a mapping for "A" already
            // present, adding "A" again shows the message and adds nothing; the old mapping must
            // be removed first.
            if(MapowanieStawekVAT.Where(x => x.SymbolZrodlowy == WybranaStawkaVATSubiektGT).Count() == 0)
                MapowanieStawekVAT.Add(new MapowanieStawkiVAT(WybranaStawkaVATSubiektGT, WybranaStawkaVAT));
            else
                DXMessageBox.Show("Istnieje już mapowanie dla elementu '" + WybranaStawkaVATSubiektGT + "'. Usuń poprzednie mapowanei aby dodać nowe dla tego elementu.", "Dodawanie", MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        public ICommand UsunMapowanieStawki
        {
            get { return new RelayCommand(UsunMapowanieStawkiExecute, CanUsunMapowanieStawkiExecute); }
        }
        public bool CanUsunMapowanieStawkiExecute()
        {
            return WybraneMpowanieStawekVAT != null;
        }
        public void UsunMapowanieStawkiExecute()
        {
            // Remove locates the item through Equals and returns false when it is absent, so a
            // selection that is no longer in the list leaves the collection unchanged.
            MapowanieStawekVAT.Remove(WybraneMpowanieStawekVAT);
        }
        public ICommand WybierzZleceniodawce
        {
            get { return new RelayCommand(WybierzZleceniodawceExecute, CanWybierzZleceniodawceExecute); }
        }
        public bool CanWybierzZleceniodawceExecute()
        {
            // Enabled only with a history object whose CzyPolaczeniePrawidlowe is true. The direct
            // cast requires a non-null _historia to be a HistoriaPp; any other type throws
            // InvalidCastException here.
            if (_historia is null)
                return false;
            else
                return ((HistoriaPp)_historia)?.CzyPolaczeniePrawidlowe ?? false;
        }
        public void WybierzZleceniodawceExecute()
        {
            // The picker gets the same history, dictionary values and countries, plus a contractor
            // list built with a new FiltryAplikacji.
            var vm = new WyborKontrahentaViewModel(_historia, _wartosci, _kraje, new ListaKontrahentowViewModel(_historia, new FiltryAplikacji()));
            // ShowDialog blocks until the picker closes, so vm is read only after the user has
            // finished with it.
            new WyborKontrahentaView(vm).ShowDialog();
            // Closing the picker without a choice leaves the current principal as it was. A choice
            // is written straight into Ustawienia, not into a copy, so AnulujExecute does not undo
            // it on that object.
            if (vm.CzyWybrano)
            {
                Ustawienia.IdDomyslnegoZleceniodawcy = vm.WybranyKontrahent.ID;
                Ustawienia.DaneDomyslnegoZleceniodawcy = vm.WybranyKontrahent.DaneAdresowe;
            }
        }
        public ICommand Zapisz
        {
            get { return new RelayCommand(ZapiszExecute, CanZapiszExecute); }
        }
        public bool CanZapiszExecute()
        {
            return true;
        }
        public void ZapiszExecute()
        {
            // ToList takes a new snapshot of each collection, so later edits to the observable
            // collections do not reach the saved settings. These writes come before
            // Ustawienia.Zapisz so that call works with the edited mappings.
            Ustawienia.MapowanieStawekVAT = MapowanieStawekVAT.ToList();
            Ustawienia.MapowanieRodzajuZlecenia = MapowanieZlecen.ToList();
            Ustawienia.MapowanieRodzajuKontrahenta = MapowanieKontrahentow.ToList();
            Ustawienia.MapowanieAsortymentu = MapowanieAsortymentu.ToList();
            Ustawienia.MapowaniePlatnosci = MapowaniePlatnosci.ToList();
            Ustawienia.MapowanieRodzajuAdresow = MapowanieAdresow.ToList();
            Ustawienia.Zapisz();
            // Closes each window in Application.Current.Windows whose DataContext is this view
            // model; windows bound to other objects stay open.
            var windows = Application.Current.Windows;
            for (int i = 0; i < windows.Count; i++)
            {
                if (windows[i].DataContext == this)
                {
                    windows[i].Close();
                }
            }
        }
        public ICommand Anuluj
        {
            get { return new RelayCommand(AnulujExecute, CanAnulujExecute); }
        }
        /// <summary>
        /// Cancelling is never blocked.
        /// </summary>
        public bool CanAnulujExecute()
        {
            return true;
        }
        public void AnulujExecute()
        {
            // Closes the same windows as ZapiszExecute but copies nothing back, so mapping
            // additions and removals stay out of Ustawienia's lists. The priority rebinding done
            // in the constructor and a principal chosen through WybierzZleceniodawce remain on the
            // Ustawienia object.
            var windows = Application.Current.Windows;
            for (int i = 0; i < windows.Count; i++)
            {
                if (windows[i].DataContext == this)
                {
                    windows[i].Close();
                }
            }
        }
        #endregion
        /// <summary>
        /// NonSerialized on the event's backing field keeps subscribed handlers out of binary
        /// serialization of this object.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Used by every setter; with no subscribers the null-conditional call does nothing.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
