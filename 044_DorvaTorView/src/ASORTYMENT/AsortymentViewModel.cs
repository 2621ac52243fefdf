/*
 * Backs the single-item dialog for an assortment entry. It holds the item, the kinds and VAT rates
 * offered for it, and a read-only flag, and exposes save and cancel commands. The detailed
 * constructor keeps only entries of the assortment-kind dictionary. It then replaces the item's
 * Rodzaj and StawkaVAT with the list instances that have the same ID, changing the passed object
 * itself. Save sets CzyZapisane and then closes every open window whose DataContext is this
 * instance, while cancel only closes them. A caller therefore reads CzyZapisane after ShowDialog
 * returns to learn which button ended the dialog.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.View.ASORTYMENT
{
    public class AsortymentViewModel : INotifyPropertyChanged
    { 
        #region Konstruktor

        /// <summary>
        /// Leaves the view model in read-only preview mode, with empty lists and no item.
        /// </summary>
        public AsortymentViewModel()
        {
            Inicjalizacja();
        }

        /// <summary>
        /// The item must be non-null. A null Rodzaj or StawkaVAT, as when no active entry exists,
        /// stays null.
        /// </summary>
        public AsortymentViewModel(Asortyment asortyment, List<StawkaPodatku> stawkiVAT, List<WartoscSlownika> wartosci, bool czyPodglad)
        {
            // Runs first so the collections exist; CzyPodglad is then overwritten with the
            // caller's flag.
            Inicjalizacja();
            CzyPodglad = czyPodglad;
            StawkiVAT = new ObservableCollection<StawkaPodatku>(stawkiVAT);    
            // Only entries of the assortment-kind dictionary are offered; values from other
            // dictionaries in the same list are dropped.
            List<WartoscSlownika> rodzajeAsortymentu = wartosci.Where(w => w.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajAsortymentu).ToList();
            RodzajeAsortymentu = new ObservableCollection<WartoscSlownika>(rodzajeAsortymentu);
            // The setter stores the same reference, so the two assignments below change the
            // caller's object, not a copy.
            WyswietlanyAsortyment = asortyment;
            // Replaces Rodzaj with the list instance that has the same ID, so the displayed value
            // is one of the offered entries; if no entry has that ID, Rodzaj becomes null even
            // when it was set.
            WyswietlanyAsortyment.Rodzaj = RodzajeAsortymentu.Where(r => r.ID == asortyment.Rodzaj?.ID).FirstOrDefault();
            WyswietlanyAsortyment.StawkaVAT = StawkiVAT.Where(s => s.ID == asortyment.StawkaVAT?.ID).FirstOrDefault();
        }

        private void Inicjalizacja()
        {
            // Defaults to preview, so an instance built without the detailed constructor cannot be
            // saved.
            CzyPodglad = true;
            RodzajeAsortymentu = new ObservableCollection<WartoscSlownika>();
            StawkiVAT = new ObservableCollection<StawkaPodatku>();
        }
        
        #endregion

        /// <summary>
        /// Pole Asortyment okreslajacy, Czy widok asortymentu jest tylko podglądem
        /// </summary>
        private bool _czyPodglad;
        /// <summary>
        /// Własność CzyPodglad pola Asortyment
        /// </summary>
        public bool CzyPodglad
        {
            get { return _czyPodglad; }
            set
            {
                if (_czyPodglad == value) return;
                // Zapisz is raised too, because its getter builds a new command whose CanExecute
                // reads this flag, so bindings pick up the changed state.
                _czyPodglad = value; RaisePropertyChanged(PropertyChangedEventArgsCache.Zapisz); RaisePropertyChanged(PropertyChangedEventArgsCache.CzyPodglad);
            }
        }
        /// <summary>
        /// Pole Asortyment okreslajacy, Który asortyment będzie edytowany lub podglądany
        /// </summary>
        private Asortyment _wyswietlanyAsortyment;
        /// <summary>
        /// Własność WyswietlanyAsortyment pola Asortyment
        /// </summary>
        public Asortyment WyswietlanyAsortyment
        {
            get { return _wyswietlanyAsortyment; }
            set
            {
                if (Equals(_wyswietlanyAsortyment, value)) return;
                _wyswietlanyAsortyment = value; RaisePropertyChanged(PropertyChangedEventArgsCache.WyswietlanyAsortyment);
            }
        }
        /// <summary>
        /// Pole Asortyment okreslajacy, Rodzaje asortymentu
        /// </summary>
        private ObservableCollection<WartoscSlownika> _rodzajeAsortymentu;
        /// <summary>
        /// Własność RodzajeAsortymentu pola Asortyment
        /// </summary>
        public ObservableCollection<WartoscSlownika> RodzajeAsortymentu
        {
            get { return _rodzajeAsortymentu; }
            set
            {
                if (Equals(_rodzajeAsortymentu, value)) return;
                _rodzajeAsortymentu = value; RaisePropertyChanged(PropertyChangedEventArgsCache.RodzajeAsortymentu);
            }
        }
        /// <summary>
        /// Pole Asortyment okreslajacy, Stawka podatku VAT
        /// </summary>
        private ObservableCollection<StawkaPodatku> _stawkiVAT;
        /// <summary>
        /// Własność StawkiVAT pola Asortyment
        /// </summary>
        public ObservableCollection<StawkaPodatku> StawkiVAT
        {
            get { return _stawkiVAT; }
            set
            {
                if (Equals(_stawkiVAT, value)) return;
                _stawkiVAT = value; RaisePropertyChanged(PropertyChangedEventArgsCache.StawkiVAT);
            }
        }
        /// <summary>
        /// Pole Asortyment okreslajacy, Czy asortyment został zapisany
        /// </summary>
        private bool _czyZapisane;
        /// <summary>
        /// Własność CzyZapisane pola Asortyment
        /// </summary>
        public bool CzyZapisane
        {
            get { return _czyZapisane; }
            set
            {
                if (_czyZapisane == value) return; 
                _czyZapisane = value; RaisePropertyChanged(PropertyChangedEventArgsCache.CzyZapisane);
            }
        }

        /// <summary>
        /// A new RelayCommand is created on every read; the save button is enabled only outside
        /// preview.
        /// </summary>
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
            // Set before the window closes, so the code that called ShowDialog already sees it
            // when that call returns.
            CzyZapisane = true;
            WindowCollection windows = Application.Current.Windows;
            // Scans all application windows and closes each one bound to this instance, which is
            // normally the single dialog showing it.
            for (var i = 0; i < windows.Count; i++)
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

        private bool CanAnulujExecute()
        {
            return true;
        }

        /// <summary>
        /// Closes the dialog without touching CzyZapisane, so the caller treats the result as not
        /// saved.
        /// </summary>
        private void AnulujExecute()
        {
            WindowCollection windows = Application.Current.Windows;
            for (var i = 0; i < windows.Count; i++)
            {
                if (windows[i].DataContext == this)
                {
                    windows[i].Close();
                }
            }
        }


        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot cause a null dereference.
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }

        #endregion
    }
}
