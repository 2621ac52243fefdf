/*
 * View model for the company registered-letter order settings window: it reads the stored settings
 * and exposes them with no choice lists. Its Save and Cancel commands both close every open window
 * whose DataContext is this instance, and only Save writes the settings first.
 */
using DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_POCZTY;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using DorvaTor.View.COMMON;

namespace DorvaTor.View.ZLECENIA.DO_POCZTY
{
    public class ZlecenieDoFirmowaPoleconaViewModel : INotifyPropertyChanged
    {
        private ZlecenieDoFirmowaPoleconaUstawienia _ustawienia;

        public ZlecenieDoFirmowaPoleconaViewModel()
        {
            Ustawienia = ZlecenieDoFirmowaPoleconaUstawienia.Odczytaj();
        }

        public ZlecenieDoFirmowaPoleconaUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                // Zapisz is announced before Ustawienia so bindings fetch a fresh command, since
                // its getter builds a new one each time.
                OnPropertyChanged(BINDABLE.Zapisz);
                OnPropertyChanged(BINDABLE.Ustawienia);
            }
        }

        /// <summary>
        /// A new RelayCommand is created per read; CanZapiszExecute always returns true.
        /// </summary>
        public ICommand Zapisz => new RelayCommand(ZapiszExecute, CanZapiszExecute);
        public bool CanZapiszExecute()
        {
            return true;
        }
        public void ZapiszExecute()
        {
            Ustawienia.Zapisz();
            // Windows are matched by reference, so only those bound to this instance close, and
            // all of them do.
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
        /// Same window lookup as ZapiszExecute, with no save, so stored settings stay unchanged.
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
        /// Does nothing when no handler is attached.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
