/*
 * A view model for a WPF window that searches contractors by name, city, street, postal code and
 * symbol, then lets the user pick one. Each filter setter raises a change notice for itself and
 * for the search command. The search command is enabled once the filters hold at least three
 * characters combined, and it replaces the result collection with what the service returns.
 * Changing the selection raises a notice for the choose command. Choosing sets CzyWybranoOdbiorce
 * and closes the windows bound to this instance, while cancel closes them and leaves the flag
 * unchanged.
 */
using DorvaTor.WFMAG.MODEL;
using DorvaTor.WFMAG.MODEL.KONTRAHENT;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.WFMAG.VIEW
{
    public class WyszukajKontrahentaVIEWModel : INotifyPropertyChanged
    {
        private WfMagService _wfmag;
        private ObservableCollection<KontrahentWfMag> _kontrahenci;
        private KontrahentWfMag _zaznaczonyOdbiorca;

        private bool _czyWybranoOdbiorce;
        private bool _czyPokazywacSymbol;

        private string _nazwa;
        private string _miasto;
        private string _ulica;
        private string _kodPocztowy;
        private string _symbol;

        public WyszukajKontrahentaVIEWModel()
        {
            // The service is built once, from configuration read at construction, and every search
            // reuses it.
            _wfmag = new WfMagService(Konfiguracja.Odczytaj());

            Kontrahenci = new ObservableCollection<KontrahentWfMag>();

            // The filters start as empty strings because CanWyszukajKontrahentaExecute reads the
            // Length of each one, so none of them may be null when it runs.
            Symbol = string.Empty;
            Miasto = string.Empty;
            Nazwa = string.Empty;
            KodPocztowy = string.Empty;
            Ulica = string.Empty;
        }

        public ObservableCollection<KontrahentWfMag> Kontrahenci
        {
            get { return _kontrahenci; }
            set
            {
                if (Equals(_kontrahenci, value)) return;

                _kontrahenci = value;

                // The notice for WyszukajKontrahenta makes a binding read that getter again and
                // receive a fresh command, so the search command's enabled state is checked again
                // against the current filters and results.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyszukajKontrahenta)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kontrahenci)));
            }
        }

        public KontrahentWfMag ZaznaczonyOdbiorca
        {
            get { return _zaznaczonyOdbiorca; }
            set
            {
                if (Equals(_zaznaczonyOdbiorca, value)) return;

                _zaznaczonyOdbiorca = value;

                // This notice gives bindings a fresh WybierzOdbiorce command, so the choose
                // command's enabled state is checked again now that the selection has changed.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybierzOdbiorce)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczonyOdbiorca)));
            }
        }

        public bool CzyWybranoOdbiorce
        {
            get { return _czyWybranoOdbiorce; }
            set
            {
                if (_czyWybranoOdbiorce == value) return;

                _czyWybranoOdbiorce = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyWybranoOdbiorce)));
            }
        }

        public bool CzyPokazywacSymbol
        {
            get { return _czyPokazywacSymbol;}
            set
            {
                if (_czyPokazywacSymbol == value) return;

                _czyPokazywacSymbol = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyPokazywacSymbol)));
            }
        }

        public string Nazwa
        {
            get { return _nazwa; }
            set
            {
                // The static string.Equals compares ordinally and accepts null on either side, so
                // an unchanged value raises no notices.
                if (string.Equals(_nazwa, value)) return;

                _nazwa = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyszukajKontrahenta)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        public string Miasto
        {
            get { return _miasto; }
            set
            {
                if (string.Equals(_miasto, value)) return;

                _miasto = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyszukajKontrahenta)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Miasto)));
            }
        }

        public string Ulica
        {
            get { return _ulica; }
            set
            {
                if (string.Equals(_ulica, value)) return;

                _ulica = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyszukajKontrahenta)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ulica)));
            }
        }

        public string KodPocztowy
        {
            get { return _kodPocztowy; }
            set
            {
                if (string.Equals(_kodPocztowy, value)) return;

                _kodPocztowy = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyszukajKontrahenta)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodPocztowy)));
            }
        }

        public string Symbol
        {
            get { return _symbol; }
            set
            {
                if (string.Equals(_symbol, value)) return;

                _symbol = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyszukajKontrahenta)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Symbol)));
            }
        }

        /// <summary>
        /// Every read of this property builds a new RelayCommand around the same two private
        /// methods.
        /// </summary>
        public ICommand WyszukajKontrahenta
        {
            get
            {
                return new DorvaTor.View.COMMON.RelayCommand(
                    new Action(WyszukajKontrahentaExecute),
                    new Func<bool>(CanWyszukajKontrahentaExecute)
                );
            }
        }

        private bool CanWyszukajKontrahentaExecute()
        {
            // The sum covers all five filters, spaces included. For example, Nazwa "ab" with
            // Miasto "K" gives 2 + 1 = 3 and enables the search, while "ab" alone gives 2 and does
            // not.
            if (Nazwa.Length + Miasto.Length + Ulica.Length + KodPocztowy.Length + Symbol.Length >= 3) return true;

            else return false;
        }

        private void WyszukajKontrahentaExecute()
        {
            // A new collection is assigned through the setter, so bound lists get a property
            // notice; each later Add also raises a collection change on it.
            Kontrahenci = new ObservableCollection<KontrahentWfMag>();
            // The arguments go in the order symbol, name, empty string, postal code, city, street,
            // which is not the order of the filter properties.
            foreach (var odbiorca in _wfmag.WyszukajOdbiorcow(Symbol, Nazwa, string.Empty, KodPocztowy, Miasto, Ulica))
            {
                Kontrahenci.Add(odbiorca);
            }
        }

        public ICommand WybierzOdbiorce
        {
            get
            {
                return new DorvaTor.View.COMMON.RelayCommand(
                    new Action(WybierzOdbiorceExecute),
                    new Func<bool>(CanWybierzOdbiorceExecute)
                );
            }
        }

        private bool CanWybierzOdbiorceExecute()
        {
            // The selection is null while nothing is selected, so the choose command is disabled
            // until an item is picked.
            if(ZaznaczonyOdbiorca != null) return true;

            return false;
        }

        private void WybierzOdbiorceExecute()
        {
            // The flag is set before any window closes, so it is already true when the window
            // closes.
            CzyWybranoOdbiorce = true;

            var openWindows  = Application.Current.Windows;

            // Each open window of the application is checked by index, and a window closes only
            // when its DataContext is this same instance by reference.
            for (int i = 0; i < openWindows.Count; i++)
            {
                if (openWindows[i].DataContext == this)
                {
                    openWindows[i].Close();
                }
            }
        }

        public ICommand Anuluj
        {
            get
            {
                return new DorvaTor.View.COMMON.RelayCommand(
                    new Action(AnulujExecute),
                    new Func<bool>(CanAnulujExecute)
                );
            }
        }

        private bool CanAnulujExecute()
        {
            // Cancel is always enabled.
            return true;
        }

        private void AnulujExecute()
        {
            // This works like the choose command but never touches CzyWybranoOdbiorce, so after a
            // cancel the flag keeps its previous value, which starts as false.
            var openWindows = Application.Current.Windows;

            for (int i = 0; i < openWindows.Count; i++)
            {
                if (openWindows[i].DataContext == this)
                {
                    openWindows[i].Close();
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave it null.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
