/*
 * Edits connection settings for another data source, loaded from and saved to two file names given
 * at construction. It offers the RodzajSerwera enum names as choices and runs the entered SQL to
 * show its result in a DataTable. Zapisz saves and then closes the window bound to this view
 * model, while Anuluj only closes it. Commands are built anew on each read, and a change of
 * Ustawienia re-raises them so bindings pick up new instances.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.View.COMMON;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.POLACZENIA
{
    public class UstawieniaPolaczeniaViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Kept so that Zapisz writes to the same pair of files that Ustawienia was read from.
        /// </summary>
        private string _nazwaPliku;
        private string _nazwaPlikuSelect;

        private ObservableCollection<string>        _rodzajeSerwerow;
        private UstawieniaPolaczeniaInneZrodlo      _ustawienia;
        private DataTable                           _wynikZapytania;
        private DataRow                             _wybranyRekord;

        public UstawieniaPolaczeniaViewModel()
        {
            
            Inicjalizacja();
        }

        public UstawieniaPolaczeniaViewModel(string nazwaPliku,string nazwaPlikuSelect)
        {
            Inicjalizacja();

            _nazwaPliku = nazwaPliku;
            _nazwaPlikuSelect = nazwaPlikuSelect;

            Ustawienia = UstawieniaPolaczeniaInneZrodlo.Odczytaj(nazwaPliku, nazwaPlikuSelect);
        }

        private void Inicjalizacja()
        {
            // Starts with an empty table so the result grid has a non-null source before any query
            // runs.
            WynikZapytania = new DataTable();

            // Each RodzajSerwera member name becomes one string choice, in declaration order.
            var metodyWysylki = System.Enum.GetNames(typeof(RodzajSerwera));
            RodzajeSerwerow = new ObservableCollection<string>(metodyWysylki);
        }
      
        public ObservableCollection<string> RodzajeSerwerow
        {
            get => _rodzajeSerwerow;
            set
            {
                if (Equals(_rodzajeSerwerow, value))
                    return;
                _rodzajeSerwerow = value;
                RaisePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(RodzajeSerwerow)));
            }
        }

        public UstawieniaPolaczeniaInneZrodlo Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value))
                    return;
                _ustawienia = value;
                // The command properties are raised before Ustawienia so bound buttons fetch fresh
                // commands whose checks read the new settings.
                RaisePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(WykonajZapytanie)));
                RaisePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Zapisz)));
                RaisePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Ustawienia)));
            }
        }

        public DataTable WynikZapytania
        {
            get => _wynikZapytania;
            set
            {
                if (Equals(_wynikZapytania, value))
                    return;
                _wynikZapytania = value;
                RaisePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(WynikZapytania)));
            }
        }

        public DataRow WybranyRekord
        {
            get => _wybranyRekord;
            set
            {
                if (Equals(_wybranyRekord, value))
                    return;
                _wybranyRekord = value;
                RaisePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(WybranyRekord)));
            }
        }

        public ICommand WykonajZapytanie
        {
            get
            {
                return new RelayCommand(WykonajZapytanieExecute,CanWykonajZapytanieExecute);
            }
        }

        public bool CanWykonajZapytanieExecute()
        {
           // Running is allowed only when the query text is not blank; this reads Ustawienia, so
           // it must be set.
           return !string.IsNullOrWhiteSpace(Ustawienia.ZapytanieSql);
        }

        public void WykonajZapytanieExecute()
        {
            // The grid is cleared before the query, so if UruchomQuery throws, the previous result
            // is no longer shown.
            WynikZapytania = new DataTable();
            WynikZapytania = Ustawienia.UruchomQuery(Ustawienia.ZapytanieSql);
        }

        public ICommand Zapisz
        {
            get => new RelayCommand(ZapiszExecute, CanZapiszExecute);
        }

        public bool CanZapiszExecute()
        {
            return true;
        }

        public void ZapiszExecute()
        {
            // Settings are written before the window closes; if Zapisz throws, the window stays
            // open.
            Ustawienia.Zapisz(_nazwaPliku, _nazwaPlikuSelect);
            WindowCollection windows = Application.Current.Windows;

            for (int i = 0; i < windows.Count; i++)
            {
                // Windows are found by their DataContext, so only windows bound to this instance
                // are closed.
                if (windows[i].DataContext == this)
                {
                    windows[i].Close();
                }
            }
        }

        public ICommand Anuluj
        {
            get => new RelayCommand(AnulujExecute, CanAnulujExecute);
        }
        public bool CanAnulujExecute()
        {
            return true;
        }
        public void AnulujExecute()
        {
            // Closes without writing; edits already made to Ustawienia stay only in memory.
            WindowCollection windows = Application.Current.Windows;

            for (int i = 0; i < windows.Count; i++)
            {
                if (windows[i].DataContext == this)
                {
                    windows[i].Close();
                }
            }
        }

        /// <summary>
        /// The event's backing field is excluded from serialization so subscribers are not
        /// serialized with the view model.
        /// </summary>
        [field: System.NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Copying the handler to a local keeps the null check and the call on the same
            // delegate, even if a subscriber detaches in between.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }
    }
}
