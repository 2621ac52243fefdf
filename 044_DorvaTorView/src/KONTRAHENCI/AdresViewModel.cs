 /*
  * Backs the address edit window: it holds the address being edited, the address-type and country
  * lists to pick from, and a preview flag that turns saving off. The full constructor first
  * creates empty lists, then stores the given ones and swaps the address's Rodzaj and Kraj for the
  * list entries with the same ID. Zapisz validates, sets CzyZapisane and closes the window bound
  * to this instance, while Anuluj closes it without setting the flag. Each setter skips equal
  * values and raises PropertyChanged with cached event args.
  */
 using DevExpress.Xpf.Core;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.View.COMMON;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.KONTRAHENCI
{
    /// <summary>
    /// Viewmodel okna adresu.
    /// </summary>
    public class AdresViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Konstruktor viewmodelu.
        /// </summary>
        public AdresViewModel()
        {
            // The lists start empty so they are not null even when no dictionaries are supplied;
            // WyswietlonyAdres stays null on this path.
            Inicjalizajca();
        }
        /// <summary>
        /// Konstruktor viewmodelu.
        /// </summary>
        /// <param name="adres">Adres, który będzie wyświetlony.</param>
        /// <param name="czyPodglad">Czy w podglądzie.</param>
        /// <param name="rodzajeAdresow">Rodzaje adresu.</param>
        /// <param name="kraje">Lista krajów.</param>
        public AdresViewModel(Adres adres,bool czyPodglad, ObservableCollection<DorvaTor.ModelSTD.SLOWNIKI.WartoscSlownika> rodzajeAdresow, ObservableCollection<DorvaTor.ModelSTD.SLOWNIKI.Kraj> kraje)
        {
            // Order matters: the lists must be assigned before the two lookups below, which search
            // them by ID.
            Inicjalizajca();
            CzyPodglad = czyPodglad;
            RodzajeAdresu = rodzajeAdresow;
            ListaKrajow = kraje;
            WyswietlonyAdres = adres;
            // Matches by ID and replaces the reference with the list's own instance, so the
            // selection points at an item the list contains. For example, a Rodzaj with ID 3
            // becomes the entry with ID 3 from RodzajeAdresu. If no entry has that ID, the address
            // gets null.
            adres.Rodzaj = RodzajeAdresu.Where(r=>r.ID == adres.Rodzaj.ID).FirstOrDefault();
            adres.Kraj = ListaKrajow.Where(k => k.ID == adres.Kraj.ID).FirstOrDefault();
        }
        private void Inicjalizajca()
        {
            RodzajeAdresu = new ObservableCollection<DorvaTor.ModelSTD.SLOWNIKI.WartoscSlownika>();
            ListaKrajow = new ObservableCollection<DorvaTor.ModelSTD.SLOWNIKI.Kraj>();
        }
        bool _CzyPodglad;

        /// <summary>
        /// Czy jest w podglądzie.
        /// </summary>
        public bool CzyPodglad
        {
            get
            {
                return _CzyPodglad;
            }
            set
            {
                if (_CzyPodglad == value)
                {
                    return;
                }
                _CzyPodglad = value;
                // Zapisz is announced too because its CanExecute reads CzyPodglad, and re-reading
                // the property yields a command checked against the new value.
                OnPropertyChanged(PropertyChangedEventArgsCache.Zapisz);
                OnPropertyChanged(PropertyChangedEventArgsCache.CzyPodglad);
            }
        }
        Adres _WyswietlonyAdres;
        /// <summary>
        /// Wyświetlony adres.
        /// </summary>
        public Adres WyswietlonyAdres
        {
            get
            {
                return _WyswietlonyAdres;
            }
            set
            {
                if (object.Equals(_WyswietlonyAdres, value))
                {
                    return;
                }
                _WyswietlonyAdres = value;
                // Re-announces Zapisz as well, the same way CzyPodglad does.
                OnPropertyChanged(PropertyChangedEventArgsCache.Zapisz);
                OnPropertyChanged(PropertyChangedEventArgsCache.WyswietlonyAdres);
            }
        }
        ObservableCollection<DorvaTor.ModelSTD.SLOWNIKI.WartoscSlownika> _RodzajeAdresu;

        /// <summary>
        /// Rodzaje adresu.
        /// </summary>
        public ObservableCollection<DorvaTor.ModelSTD.SLOWNIKI.WartoscSlownika> RodzajeAdresu
        {
            get
            {
                return _RodzajeAdresu;
            }
            set
            {
                if (object.Equals(_RodzajeAdresu, value))
                {
                    return;
                }
                _RodzajeAdresu = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.RodzajeAdresu);
            }
        }
        ObservableCollection<DorvaTor.ModelSTD.SLOWNIKI.Kraj> _ListaKrajow;
        /// <summary>
        /// Lista krajów.
        /// </summary>
        public ObservableCollection<DorvaTor.ModelSTD.SLOWNIKI.Kraj> ListaKrajow
        {
            get
            {
                return _ListaKrajow;
            }
            set
            {
                if (object.Equals(_ListaKrajow, value))
                {
                    return;
                }
                _ListaKrajow = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.ListaKrajow);
            }
        }
        /// <summary>
        /// Stays false unless Zapisz passes validation, and Anuluj never sets it, so once the
        /// window closes this flag tells saving apart from cancelling.
        /// </summary>
        bool _CzyZapisane;

        /// <summary>
        /// Czy zostało kliknięte zapisz.
        /// </summary>
        public bool CzyZapisane
        {
            get
            {
                return _CzyZapisane;
            }
            set
            {
                if (_CzyZapisane == value)
                {
                    return;
                }
                _CzyZapisane = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.CzyZapisane);
            }
        }

        /// <summary>
        /// Komenda zapisuj.
        /// </summary>
        public ICommand Zapisz
        {
            // A new RelayCommand is built on every read; nothing is cached.
            get { return new RelayCommand(ZapiszExecute, CanZapiszExecute); }
        }
        private bool CanZapiszExecute()
        {
            return !CzyPodglad;
        }
        private void ZapiszExecute()
        {
            // When validation fails, the window stays open and CzyZapisane keeps its current
            // value.
            if (Waliduj())
            {
                CzyZapisane = true;
                // Instead of holding a window reference, it finds the window to close by scanning
                // all application windows for one whose DataContext is this instance.
                WindowCollection windowCollection = Application.Current.Windows;
                for (var i = 0; i < windowCollection.Count; i++)
                {
                    if (windowCollection[i].DataContext == this)
                    {
                        windowCollection[i].Close();
                    }
                }
            }
        }
        /// <summary>
        /// Collects every message, shows them in one box joined by new lines, and returns false if
        /// there are any. WyswietlonyAdres must be set before this is called. For example, Nazwisko
        /// "  " with NazwaFirmy null fails, while NazwaFirmy "ABC" alone passes.
        /// </summary>
        private bool Waliduj()
        {
            List<string> komunikaty = new List<string>();

            if (string.IsNullOrWhiteSpace(WyswietlonyAdres.Nazwisko) && string.IsNullOrWhiteSpace(WyswietlonyAdres.NazwaFirmy))
            {
                komunikaty.Add("Musi być podane nazwisko lub nazwa firmy");
            }
           
            if (komunikaty.Any())
            {
                DXMessageBox.Show(string.Join(System.Environment.NewLine,komunikaty), "Walidacja", MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Komenda anuluj.
        /// </summary>
        public ICommand Anuluj
        {
            get { return new RelayCommand(AnulujExecute, CanAnulujExecute); }
        }
        /// <summary>
        /// Cancelling is always allowed, even in preview mode.
        /// </summary>
        private bool CanAnulujExecute()
        {
            return true;
        }
        private void AnulujExecute()
        {
            // Uses the same DataContext scan as saving, but leaves CzyZapisane untouched.
            WindowCollection windowCollection = Application.Current.Windows;
            for (var i = 0; i < windowCollection.Count; i++)
            {
                if (windowCollection[i].DataContext == this)
                {
                    windowCollection[i].Close();
                }
            }
        }
        /// <summary>
        /// Zdarzenie infomujące o zmianie wartości właściwości.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Wyzwala zdarzenie zmiany wartości właściwości obiektu.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copies the handler to a local first, so a subscriber removed between the null check
            // and the call cannot lead to invoking null.
            PropertyChangedEventHandler handler = this.PropertyChanged;

            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
