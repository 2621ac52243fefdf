/*
 * View model for the business-parcel order settings window: it reads the stored settings and
 * offers the names of the size and insurance enums as choice lists. It exposes Save and Cancel
 * commands, which both close every open window whose DataContext is this instance; Save writes the
 * settings first. Property setters raise change notifications so bound controls refresh.
 */
using DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_POCZTY;
using DorvaTor.View.COMMON;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.View.ZLECENIA.DO_POCZTY
{
    public class ZleceniaDoPrzesylkaBiznesowaViewModel : INotifyPropertyChanged
    {
        private ZlecenieDoPrzesylkaBiznesowaUstawienia _ustawienia;
        private ObservableCollection<string> _gabaryty;
        private ObservableCollection<string> _rodzajeUbezpieczenia;

        public ZleceniaDoPrzesylkaBiznesowaViewModel()
        {
            Ustawienia = ZlecenieDoPrzesylkaBiznesowaUstawienia.Odczytaj();
            // Enum.GetNames returns names ordered by underlying value, so these lists hold strings
            // rather than enum values, in that order.
            var gabaryty = Enum.GetNames(typeof(GabarytBiznesowaType));
            Gabaryty = new ObservableCollection<string>(gabaryty);
            var rodzajeUb = Enum.GetNames(typeof(RodzajUbezpieczeniaType));
            RodzajeUbezpieczenia = new ObservableCollection<string>(rodzajeUb);
        }

        public ZlecenieDoPrzesylkaBiznesowaUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Assigning the same or an equal settings object returns here and raises no
                // notification.
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                // Zapisz is announced before Ustawienia so bindings re-read the command, whose
                // getter builds a new object on each read.
                OnPropertyChanged(BINDABLE.Zapisz);
                OnPropertyChanged(BINDABLE.Ustawienia);
            }
        }

        public ObservableCollection<string> Gabaryty
        {
            get => _gabaryty;
            set
            {
                if (Equals(_gabaryty, value))
                {
                    return;
                }

                _gabaryty = value;
                OnPropertyChanged(BINDABLE.Gabaryty);
            }
        }
        public ObservableCollection<string> RodzajeUbezpieczenia
        {
            get => _rodzajeUbezpieczenia;
            set
            {
                if (Equals(_rodzajeUbezpieczenia, value))
                {
                    return;
                }

                _rodzajeUbezpieczenia = value;
                OnPropertyChanged(BINDABLE.RodzajeUbezpieczenia);
            }
        }
        /// <summary>
        /// Each read creates a new RelayCommand paired with CanZapiszExecute, which always returns
        /// true.
        /// </summary>
        public ICommand Zapisz => new RelayCommand(ZapiszExecute, CanZapiszExecute);
        public bool CanZapiszExecute()
        {
            return true;
        }
        public void ZapiszExecute()
        {
            Ustawienia.Zapisz();
            // Windows are matched by reference to this view model, so windows bound to other
            // instances stay open, and all windows sharing this one close.
            WindowCollection collection = Application.Current.Windows;
            for (int i = 0; i < collection.Count; i++)
            {
                if (collection[i].DataContext == this)
                {
                    collection[i].Close();
                }
            }
        }

        public ICommand Anuluj => new RelayCommand(AnulujExecute, CanAnulujExecute);
        public bool CanAnulujExecute()
        {
            return true;
        }
        /// <summary>
        /// Closes the same windows as ZapiszExecute but skips writing the settings.
        /// </summary>
        public void AnulujExecute()
        {
            WindowCollection collection = Application.Current.Windows;
            for (int i = 0; i < collection.Count; i++)
            {
                if (collection[i].DataContext == this)
                {
                    collection[i].Close();
                }
            }
        }
        // propertychanged ----------------------------------------
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with ready-made arguments; nothing happens when no handler is
        /// attached.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
