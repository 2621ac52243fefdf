/*
 * Shows or edits one counterparty (KontrahentPelny) together with its contact persons and
 * addresses. The full constructor copies the dictionary values and countries into bindable lists
 * and rebinds the counterparty's type and head-office country to items of those lists. It also
 * hands the addresses to a nested ListaAdresowViewModel. Contact persons are added, edited and
 * removed in a local ObservableCollection through child OsobaKontaktowaView dialogs, and nothing
 * reaches the counterparty until Zapisz validates it and writes both lists back with UstawOsoby
 * and UstawAdresy. Zapisz and Anuluj both close whichever window has this object as DataContext,
 * and CzyZapisane tells the caller which of them ended it.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.ENUMS;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.KONTRAHENCI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.View.KONTRAHENCI
{
    public class KontrahentViewModel : IDataErrorInfo, INotifyPropertyChanged
    {
        //wartości pobrane ze słowników
        List<WartoscSlownika> _wartosci;
        /// <summary>
        /// Countries passed to the full constructor; ListaKrajow holds a bindable copy of them.
        /// </summary>
        List<Kraj> _kraje;
        private bool _czyPodglad;
        /// <summary>
        /// Read-only preview flag. Changing it raises PropertyChanged for the command properties,
        /// so bound controls fetch a fresh RelayCommand and query CanExecute again; add, edit,
        /// delete and save all return false while this is true.
        /// </summary>
        public bool CzyPodglad
        {
            get { return _czyPodglad; }
            set
            {
                if (_czyPodglad == value) return;
                _czyPodglad = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajOsobe)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(EdytujOsobe)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UsunOsobe)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zapisz)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyPodglad)));
            }
        }

        private KontrahentPelny _wyswietlonyKontrahent;
        /// <summary>
        /// The caller's own object, held by reference, so the Rodzaj and Kraj rebinding in the
        /// constructor and the UstawOsoby and UstawAdresy calls on save change the caller's
        /// instance directly.
        /// </summary>
        public KontrahentPelny WyswietlonyKontrahent
        {
            get { return _wyswietlonyKontrahent; }
            set
            {
                if (Equals(_wyswietlonyKontrahent, value)) return;
                _wyswietlonyKontrahent = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajOsobe)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zapisz)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietlonyKontrahent)));
            }
        }

        private ObservableCollection<WartoscSlownika> _rodzajeKontrahenta;
        public ObservableCollection<WartoscSlownika> RodzajeKontrahenta
        {
            get { return _rodzajeKontrahenta; }
            set
            {
                if (Equals(_rodzajeKontrahenta, value)) return;
                _rodzajeKontrahenta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajeKontrahenta)));
            }
        }

        private ObservableCollection<OsobaKontaktowa> _listaOsobKontaktowych;
        /// <summary>
        /// Working copy of the contact persons. Deleted persons that have a stored ID stay in it,
        /// marked in their audit data, until UstawOsoby receives the list on save.
        /// </summary>
        public ObservableCollection<OsobaKontaktowa> ListaOsobKontaktowych
        {
            get { return _listaOsobKontaktowych; }
            set
            {
                if (Equals(_listaOsobKontaktowych, value)) return;
                _listaOsobKontaktowych = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajOsobe)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(EdytujOsobe)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UsunOsobe)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zapisz)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ListaOsobKontaktowych)));
            }
        }

        private OsobaKontaktowa _wybranaOsobaKontaktowa;
        /// <summary>
        /// Preview, edit and delete all act on this selection, so its setter refreshes those three
        /// commands.
        /// </summary>
        public OsobaKontaktowa WybranaOsobaKontaktowa
        {
            get { return _wybranaOsobaKontaktowa; }
            set
            {
                if (Equals(_wybranaOsobaKontaktowa, value)) return;
                _wybranaOsobaKontaktowa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PodgladOsoby)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(EdytujOsobe)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UsunOsobe)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranaOsobaKontaktowa)));
            }
        }

        private ObservableCollection<Adres> _listaAdresow;
        /// <summary>
        /// After the full constructor this refers to the collection that ListaAdresowVM exposed at
        /// construction, so the addresses held there are what ZapiszExecute passes to UstawAdresy.
        /// </summary>
        public ObservableCollection<Adres> ListaAdresow
        {
            get { return _listaAdresow; }
            set
            {
                if (Equals(_listaAdresow, value)) return;
                _listaAdresow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zapisz)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ListaAdresow)));
            }
        }

        private ListaAdresowViewModel _listaAdresowVM;
        public ListaAdresowViewModel ListaAdresowVM
        {
            get { return _listaAdresowVM; }
            set
            {
                if (Equals(_listaAdresowVM, value)) return;
                _listaAdresowVM = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ListaAdresowVM)));
            }
        }

        private Adres _wybranyAdres;
        public Adres WybranyAdres
        {
            get { return _wybranyAdres; }
            set
            {
                if (Equals(_wybranyAdres, value)) return;
                _wybranyAdres = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranyAdres)));
            }
        }

        private ObservableCollection<Kraj> _listaKrajow;
        public ObservableCollection<Kraj> ListaKrajow
        {
            get { return _listaKrajow; }
            set
            {
                if (Equals(_listaKrajow, value)) return;
                _listaKrajow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ListaKrajow)));
            }
        }

        private bool _czyZapisane;
        /// <summary>
        /// Set only by a successful ZapiszExecute. It stays false after Anuluj or after the window
        /// is simply closed, so the code that opened the dialog can tell the outcomes apart.
        /// </summary>
        public bool CzyZapisane
        {
            get { return _czyZapisane; }
            set
            {
                if (_czyZapisane == value) return;
                _czyZapisane = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyZapisane)));
            }
        }

        /// <summary>
        /// Leaves only the empty collections from Inicjalizacja, with WyswietlonyKontrahent,
        /// _wartosci and _kraje still null.
        /// </summary>
        public KontrahentViewModel()
        {
            Inicjalizacja();
        }

        /// <summary>
        /// kontrahent needs non-null Rodzaj and AdresSiedziby.Kraj, and wartosci must be non-null,
        /// because their members are read below without checks.
        /// </summary>
        public KontrahentViewModel(KontrahentPelny kontrahent, bool czyPodglad, List<WartoscSlownika> wartosci, List<Kraj> kraje)
        {
            // Inicjalizacja runs first and sets CzyPodglad to true, so the later assignment of
            // czyPodglad raises change notifications only when it is false.
            Inicjalizacja();
            _wartosci = wartosci;
            _kraje = kraje;
            ListaKrajow = new ObservableCollection<Kraj>(kraje);
            CzyPodglad = czyPodglad;
            // Keeps only the values of the counterparty-type dictionary. For example, from values
            // belonging to three dictionaries, only those whose IdSlownika equals the
            // RodzajKontrahenta enum value remain.
            var rodzajeKontrahenta = _wartosci.Where(w => w.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajKontrahenta).ToList();
            RodzajeKontrahenta = new ObservableCollection<WartoscSlownika>(rodzajeKontrahenta);

            WyswietlonyKontrahent = kontrahent;
            // Replaces Rodzaj with the list item that has the same ID, so the selected type is one
            // of RodzajeKontrahenta's own objects. The lambda reads kontrahent.Rodzaj before the
            // assignment happens, and when no ID matches, Rodzaj becomes null. The country line
            // below works the same way against ListaKrajow.
            WyswietlonyKontrahent.Rodzaj = RodzajeKontrahenta.FirstOrDefault(x => x.ID == kontrahent.Rodzaj.ID);
            WyswietlonyKontrahent.AdresSiedziby.Kraj = ListaKrajow.FirstOrDefault(x => x.ID == kontrahent.AdresSiedziby.Kraj.ID);
            ListaOsobKontaktowych = new ObservableCollection<OsobaKontaktowa>(WyswietlonyKontrahent.OsobyKontaktowe);
            ListaAdresow = new ObservableCollection<Adres>(WyswietlonyKontrahent.Adresy);
            // The nested address view model receives the counterparty's own Adresy, not the copy
            // made on the previous line, and that copy is then replaced by the nested model's
            // collection.
            ListaAdresowVM = new ListaAdresowViewModel(WyswietlonyKontrahent.Adresy, wartosci, kraje, czyPodglad);
            ListaAdresow = ListaAdresowVM.ListaAdresow;
            WybranyAdres = ListaAdresowVM.WybranyAdres;
        }

        /// <summary>
        /// Gives every bound collection a non-null empty value and starts in preview mode, so a
        /// default-constructed instance offers nothing editable.
        /// </summary>
        private void Inicjalizacja()
        {
            CzyPodglad = true;
            ListaOsobKontaktowych = new ObservableCollection<OsobaKontaktowa>();
            ListaAdresow = new ObservableCollection<Adres>();
            ListaAdresowVM = new ListaAdresowViewModel();
            RodzajeKontrahenta = new ObservableCollection<WartoscSlownika>();
            ListaKrajow = new ObservableCollection<Kraj>();
        }

        #region Add/Show/TryEdit/Remove Command

        /// <summary>
        /// Each get builds a new RelayCommand. The setters' PropertyChanged for this name is what
        /// makes bindings fetch a command that reflects the current state.
        /// </summary>
        public ICommand DodajOsobe
        {
            get { return new RelayCommand(DodajOsobeExecute, CanDodajOsobeExecute); }
        }

        public bool CanDodajOsobeExecute()
        {
            return !CzyPodglad;
        }

        /// <summary>
        /// Opens the person dialog on a new person tied to this counterparty's ID and given fresh
        /// audit data. The person joins the list only if that dialog reports CzyZapisane; otherwise
        /// it is discarded.
        /// </summary>
        public void DodajOsobeExecute()
        {
            var kontrahent = new OsobaKontaktowa();
            kontrahent.IdKontrahenta = WyswietlonyKontrahent.ID;
            kontrahent.Audyt = new DaneAudytowe();
            OsobaKontaktowaViewModel vmOsobaKontaktowa = new OsobaKontaktowaViewModel(kontrahent, false);
            OsobaKontaktowaView window = new OsobaKontaktowaView(vmOsobaKontaktowa);
            window.ShowDialog();
            if(vmOsobaKontaktowa.CzyZapisane == true)
            {
                ListaOsobKontaktowych.Add(kontrahent);
            }
        }

        public ICommand PodgladOsoby
        {
            get { return new RelayCommand(PodgladOsobyExecute, CanPodgladOsobyExecute); }
        }

        public bool CanPodgladOsobyExecute()
        {
            return WybranaOsobaKontaktowa != null;
        }

        public void PodgladOsobyExecute()
        {
            // Passes the selected person itself rather than a clone, with true as the second
            // argument where add and edit pass false, and ignores the dialog's outcome.
            OsobaKontaktowaViewModel vmOsobaKontaktowa = new OsobaKontaktowaViewModel(WybranaOsobaKontaktowa, true);
            OsobaKontaktowaView window = new OsobaKontaktowaView(vmOsobaKontaktowa);
            window.ShowDialog();
        }

        public ICommand EdytujOsobe
        {
            get { return new RelayCommand(EdytujOsobeExecute, CanEdytujOsobeExecute); }
        }

        public bool CanEdytujOsobeExecute()
        {
            return !CzyPodglad && WybranaOsobaKontaktowa != null;
        }

        public void EdytujOsobeExecute()
        {
            // Edits a clone, so cancelling the dialog leaves the listed person untouched.
            var kontrahent = (OsobaKontaktowa)WybranaOsobaKontaktowa.Clone();
            OsobaKontaktowaViewModel vmOsobaKontaktowa = new OsobaKontaktowaViewModel(kontrahent, false);
            OsobaKontaktowaView window = new OsobaKontaktowaView(vmOsobaKontaktowa);
            window.ShowDialog();
            if (vmOsobaKontaktowa.CzyZapisane == true)
            {
                // On save the original is removed and the clone appended, so an edited person
                // moves to the end of the list.
                ListaOsobKontaktowych.Remove(WybranaOsobaKontaktowa);
                ListaOsobKontaktowych.Add(kontrahent);
            }
        }

        public ICommand UsunOsobe
        {
            get { return new RelayCommand(UsunOsobeExecute, CanUsunOsobeExecute); }
        }

        public bool CanUsunOsobeExecute()
        {
            return !CzyPodglad && WybranaOsobaKontaktowa != null;
        }

        public void UsunOsobeExecute()
        {
            // A person with a positive ID is replaced in the list by a clone marked deleted in its
            // audit data, so it still reaches UstawOsoby on save. One with no stored ID is simply
            // dropped.
            if (WybranaOsobaKontaktowa.ID > 0)
            {
                var osoba = (OsobaKontaktowa)WybranaOsobaKontaktowa.Clone();
                osoba.Audyt.Usuniete();
                // Assigning at the same index keeps the person's position in the grid.
                ListaOsobKontaktowych[ListaOsobKontaktowych.IndexOf(WybranaOsobaKontaktowa)] = osoba;
            }
            else
                ListaOsobKontaktowych.Remove(WybranaOsobaKontaktowa);
        }

        #endregion

        #region Zapisz/Anuluj Command

        public ICommand Zapisz
        {
            get { return new RelayCommand(ZapiszExecute, CanZapiszExecute); }
        }

        private bool CanZapiszExecute()
        {
            return !CzyPodglad;
        }

        private void ZapiszExecute()
        {
            // Invalid data shows the message box and leaves the window open with nothing written
            // back.
            if (WalidujDane())
            {
                // The working lists reach the counterparty only here, including persons marked
                // deleted.
                WyswietlonyKontrahent.UstawOsoby(ListaOsobKontaktowych.ToList());
                WyswietlonyKontrahent.UstawAdresy(ListaAdresow.ToList());
                CzyZapisane = true;
                // Ends the dialog by closing every open application window whose DataContext is
                // this view model, without needing a reference to the window.
                WindowCollection windows = Application.Current.Windows;
                for (int i = 0; i < windows.Count; i++)
                {
                    if (windows[i].DataContext == this)
                    {
                        windows[i].Close();
                    }
                }
            }
        }

        /// <summary>
        /// Collects every failed rule before showing one message box. For example, a blank Symbol
        /// together with blank NazwaFirmy and Nazwisko yields two lines. Either a filled NazwaFirmy
        /// or a filled Nazwisko satisfies the second rule, and whitespace-only text counts as
        /// blank.
        /// </summary>
        private bool WalidujDane()
        {
            var bledy = new List<string>();
            if (string.IsNullOrWhiteSpace(WyswietlonyKontrahent.Symbol))
            {
                bledy.Add("Symbol musi być uzupełniony");
            }

            if (string.IsNullOrWhiteSpace(WyswietlonyKontrahent.NazwaFirmy) && string.IsNullOrWhiteSpace(WyswietlonyKontrahent.Nazwisko))
            {
                bledy.Add("Musi być podana nazwa firmy lub nazwisko kontrahenta");
            }
            if (bledy.Count > 0)
            {
                DXMessageBox.Show(string.Join(Environment.NewLine, bledy), "Walidacja", MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
            return true;
        }

        public ICommand Anuluj
        {
            get { return new RelayCommand(AnulujExecute, CanAnulujExecute); }
        }

        /// <summary>
        /// Both IDataErrorInfo members return null, so bindings never see an error; validation
        /// happens only in WalidujDane when saving.
        /// </summary>
        public string Error => null;

        public string this[string columnName] => null;

        private bool CanAnulujExecute()
        {
            return true;
        }

        /// <summary>
        /// Closes the window the same way ZapiszExecute does, but writes no list back and leaves
        /// CzyZapisane unchanged.
        /// </summary>
        private void AnulujExecute()
        {
            WindowCollection windows = Application.Current.Windows;
            for (int i = 0; i < windows.Count; i++)
            {
                if (windows[i].DataContext == this)
                {
                    windows[i].Close();
                }
            }
        }

        #endregion

        #region INotifyPropertyChanged Implementation

        /// <summary>
        /// The attribute targets the event's backing field, so subscriber delegates are left out
        /// when the object is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local keeps the null check and the call on the same value,
            // even if a handler unsubscribes in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
        #endregion
    }
} 
