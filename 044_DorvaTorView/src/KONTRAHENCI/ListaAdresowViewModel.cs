/*
 * Backs an address list editor. It holds one record's addresses in an observable collection,
 * together with the address kinds and countries offered for choice, and exposes add, preview, edit
 * and delete commands that open AdresView dialogs. Each command property returns a new
 * RelayCommand on every read, so the setters raise change notifications for the command names
 * whose CanExecute depends on the changed value, making bindings fetch a fresh command. In preview
 * mode only the preview command stays available. Adding and editing change the collection only
 * after the dialog view model reports CzyZapisane.
 */
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.View.COMMON;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace DorvaTor.View.KONTRAHENCI
{
    public class ListaAdresowViewModel : INotifyPropertyChanged
    {
        #region - - - - - - Pola prywatne - - - - - -

        /// <summary>
        /// Keeps the list passed to the constructor. ListaAdresow is built as a separate copy of
        /// it, so later adds and removes in the collection leave this list as it was, while the
        /// Adres objects themselves are shared.
        /// </summary>
        private List<Adres> _adresy;

        private bool _czyPodglad;

        private ObservableCollection<Kraj> _listaKrajow;

        private ObservableCollection<WartoscSlownika> _rodzajeAdresow;

        private ObservableCollection<Adres> _listaAdresow;

        private Adres _wybranyAdres;

        #endregion

        #region - - - - - - Konstruktory - - - - - -

        public ListaAdresowViewModel()
        {
            Inicjalizacja();
        }

        /// <summary>
        /// Inicjalizacja runs first so every collection is non-null, then each is replaced with the
        /// passed data.
        /// </summary>
        public ListaAdresowViewModel(List<Adres> adresy, List<WartoscSlownika> wartosci, List<Kraj> kraje, bool czyPodglad)
        {
            Inicjalizacja();
            _adresy = adresy;
            CzyPodglad = czyPodglad;
            ListaAdresow = new ObservableCollection<Adres>(adresy);
            // The passed values may belong to several dictionaries; only those whose IdSlownika
            // matches the address-kind dictionary are offered.
            var wartosciAdresy = wartosci.Where(w => w.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajAdresu).ToList();
            RodzajeAdresow = new ObservableCollection<WartoscSlownika>(wartosciAdresy);
            ListaKrajow = new ObservableCollection<Kraj>(kraje);
        }

        /// <summary>
        /// Gives the parameterless constructor empty, non-null collections, so bindings and
        /// commands see counts of zero rather than null.
        /// </summary>
        private void Inicjalizacja()
        {
            _adresy = new List<Adres>();
            ListaAdresow = new ObservableCollection<Adres>();
            ListaKrajow = new ObservableCollection<Kraj>();
            RodzajeAdresow = new ObservableCollection<WartoscSlownika>();
        }

        #endregion

        #region - - - - - - Właściwości - - - - - -

        /// <summary>
        /// True puts the list in preview mode: CanDodaj, CanEdycja and CanUsun all return false
        /// while preview stays available, which is why PodgladAdresu is not notified here.
        /// </summary>
        public bool CzyPodglad
        {
            get => _czyPodglad;

            set
            {
                if (_czyPodglad == value)
                {
                    return;
                }

                _czyPodglad = value;
                OnPropertyChanged(Nazwa.DodajAdres);
                OnPropertyChanged(Nazwa.EdycjaAdresu);
                OnPropertyChanged(Nazwa.UsunAdres);
                OnPropertyChanged(Nazwa.CzyPodglad);
            }
        }  
        
        public ObservableCollection<Kraj> ListaKrajow
        {
            get => _listaKrajow;

            set
            {
                // Equals on two collections compares references, so assigning the same instance
                // again raises nothing, while any new instance does, even with identical contents.
                if (Equals(_listaKrajow, value))
                {
                    return;
                }

                _listaKrajow = value;
                OnPropertyChanged(Nazwa.DodajAdres);
                OnPropertyChanged(Nazwa.PodgladAdresu);
                OnPropertyChanged(Nazwa.EdycjaAdresu);
                OnPropertyChanged(Nazwa.ListaKrajow);
            }
        }

        public ObservableCollection<WartoscSlownika> RodzajeAdresow
        {
            get => _rodzajeAdresow;
            set
            {
                if (Equals(_rodzajeAdresow, value))
                {
                    return;
                }            
                
                _rodzajeAdresow = value;
                OnPropertyChanged(Nazwa.DodajAdres);
                OnPropertyChanged(Nazwa.PodgladAdresu);
                OnPropertyChanged(Nazwa.EdycjaAdresu);
                OnPropertyChanged(Nazwa.RodzajeAdresow);
            }
        }

        public ObservableCollection<Adres> ListaAdresow 
        {
            get => _listaAdresow;

            set
            {
                if (Equals(_listaAdresow, value))
                {
                    return;
                }

                _listaAdresow = value;
                OnPropertyChanged(Nazwa.DodajAdres);
                OnPropertyChanged(Nazwa.EdycjaAdresu);
                OnPropertyChanged(Nazwa.UsunAdres);
                OnPropertyChanged(Nazwa.ListaAdresow);
            }
        }

        public Adres WybranyAdres
        {
            get => _wybranyAdres;

            set
            {
                if (Equals(_wybranyAdres, value))
                {
                    return;
                }

                _wybranyAdres = value;
                OnPropertyChanged(Nazwa.PodgladAdresu);
                OnPropertyChanged(Nazwa.EdycjaAdresu);
                OnPropertyChanged(Nazwa.UsunAdres);
                OnPropertyChanged(Nazwa.WybranyAdres);
            }
        }

        #endregion

        #region - - - - - - Komendy - - - - - -

        public System.Windows.Input.ICommand DodajAdres
        {
            get
            {
                return new RelayCommand(DodajAdresExecute, CanDodajAdresExecute);
            }
        }

        /// <summary>
        /// Adding needs at least one address kind and one country because DodajAdresExecute
        /// preselects the first of each. With a null collection the ?. yields null, the comparison
        /// is false and the command is disabled.
        /// </summary>
        public bool CanDodajAdresExecute()
        {
            return !CzyPodglad && RodzajeAdresow?.Count > 0 && ListaKrajow?.Count > 0;
        }

        /// <summary>
        /// The new address starts with DaneAudytowe(0) and defaults taken from index 0 of both
        /// lists, which CanDodajAdresExecute requires to exist. It is added only if the editable
        /// modal dialog reports CzyZapisane; otherwise the object is dropped.
        /// </summary>
        public void DodajAdresExecute()
        {
            var adres = new Adres();
            adres.Audyt = new DorvaTor.ModelSTD.COMMON.DaneAudytowe(0);
            adres.Rodzaj = RodzajeAdresow[0];
            adres.Kraj = ListaKrajow[0];
            var vmAdres = new AdresViewModel(adres, false, RodzajeAdresow, ListaKrajow);
            var widok = new AdresView(vmAdres);
            widok.ShowDialog();
            if (vmAdres.CzyZapisane)
                ListaAdresow.Add(adres);
        }

        public System.Windows.Input.ICommand PodgladAdresu
        {
            get
            {
                return new RelayCommand(PodgladAdresuExecute, CanPodgladAdresuExecute);
            }
        }
        
        public bool CanPodgladAdresuExecute()
        {
            return WybranyAdres != null;
        }

        public void PodgladAdresuExecute()
        {
            var widok = new AdresView(new AdresViewModel(WybranyAdres, true, RodzajeAdresow, ListaKrajow));
            widok.ShowDialog();
        }

        public System.Windows.Input.ICommand EdycjaAdresu
        {
            get
            {
                return new RelayCommand(EdycjaAdresuExecute, CanEdycjaAdresuExecute);
            }
        }
        
        public bool CanEdycjaAdresuExecute()
        {
            return !CzyPodglad && WybranyAdres != null;
        }

        /// <summary>
        /// Edits a Clone of the selected address, so cancelling leaves the original as it was. On
        /// save the original is removed and the copy appended, which moves it to the end: with [A,
        /// B, C] and A edited, the list becomes [B, C, A'].
        /// </summary>
        public void EdycjaAdresuExecute()
        {
            var adresKopia = (Adres)WybranyAdres.Clone();
            var vmAdres = new AdresViewModel(adresKopia, false, RodzajeAdresow, ListaKrajow);
            var widok = new AdresView(vmAdres);
            widok.ShowDialog();

            if (vmAdres.CzyZapisane)
            {
                ListaAdresow.Remove(WybranyAdres);
                ListaAdresow.Add(adresKopia);
            }
        }

        public System.Windows.Input.ICommand UsunAdres
        {
            get
            {
                return new RelayCommand(UsunAdresExecute, CanUsunAdresExecute);
            }
        }
        
        public bool CanUsunAdresExecute()
        {
            return !CzyPodglad && WybranyAdres != null && WybranyAdres.Audyt.CzyAktywny;
        }

        /// <summary>
        /// An address with a positive ID is marked through its audit data with Usuniete(1) and
        /// stays in the collection; any other address is just removed from it.
        /// </summary>
        public void UsunAdresExecute()
        {
            if(WybranyAdres.ID > 0)
            {
                WybranyAdres.Audyt.Usuniete(1);
                return;
            }
            ListaAdresow.Remove(WybranyAdres);
        }
        #endregion - - - - - - Komendy - - - - - -

        #region - - - - - - Komunikacja - - - - - -

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local first, so the null check and the invocation use the
        /// same delegate even if a subscriber detaches in between.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var multicast = PropertyChanged;
            multicast?.Invoke(this, eventArgs);
        }

        #endregion - - - - - - Komunikacja - - - - - -
    }
}
