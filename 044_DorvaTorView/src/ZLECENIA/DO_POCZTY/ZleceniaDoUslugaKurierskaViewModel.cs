/*
 * View model for the courier-service order settings window: it reads the stored settings and lists
 * insurance kinds from their enum names. It also lists two hand-picked delivery deadlines. It
 * exposes Save and Cancel commands, which both close every open window whose DataContext is this
 * instance; only Save writes the settings first. Setters notify bound controls of changes.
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
    public class ZleceniaDoUslugaKurierskaViewModel : INotifyPropertyChanged
    {
        private ObservableCollection<string> _rodzajeUbezpieczenia;
        private ObservableCollection<string> _dostepneTerminy;
        private ZlecenieDoUslugaKurierskaUstawienia _ustawienia;

        public ZleceniaDoUslugaKurierskaViewModel()
        {
            Ustawienia = ZlecenieDoUslugaKurierskaUstawienia.Odczytaj();
            // Insurance kinds are given as enum name strings in underlying-value order.
            RodzajeUbezpieczenia = new ObservableCollection<string>(Enum.GetNames(typeof(RodzajUbezpieczeniaType)));
            DostepneTerminy = new ObservableCollection<string>();
            // Only these two deadlines are offered, added in this order as their name strings.
            DostepneTerminy.Add(TerminKurierskaType.KRAJOWY.ToString());
            DostepneTerminy.Add(TerminKurierskaType.EKSPRES24.ToString());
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

        public ObservableCollection<string> DostepneTerminy
        {
            get => _dostepneTerminy;
            set
            {
                if (Equals(_dostepneTerminy, value))
                {
                    return;
                }

                _dostepneTerminy = value;
                OnPropertyChanged(BINDABLE.DostepneTerminy);
            }
        }

        public ZlecenieDoUslugaKurierskaUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Assigning the same or an equal settings object raises no notification.
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                // Zapisz is announced before Ustawienia so bindings re-read the command, which is
                // rebuilt on every read.
                OnPropertyChanged(BINDABLE.Zapisz);
                OnPropertyChanged(BINDABLE.Ustawienia);
            }
        }

        /// <summary>
        /// Each read yields a new RelayCommand; CanZapiszExecute always returns true.
        /// </summary>
        public ICommand Zapisz => new RelayCommand(ZapiszExecute, CanZapiszExecute);
        public bool CanZapiszExecute()
        {
            return true;
        }
        public void ZapiszExecute()
        {
            Ustawienia.Zapisz();
            WindowCollection collection = Application.Current.Windows;
            // Matching is by reference to this view model: windows bound to other instances stay
            // open, while all windows sharing this one close.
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
        /// Closes the same windows as ZapiszExecute without saving the settings.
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
        /// Raises PropertyChanged with prepared arguments; it does nothing when no handler is
        /// attached.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
