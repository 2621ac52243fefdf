/*
 * Backs a window for editing UstawieniaTba. The constructor loads the settings with
 * UstawieniaTba.Odczytaj, and the save command calls Zapisz on them. Both save and cancel record
 * the outcome in CzyZapisano and then close every window whose DataContext is this view model.
 * Property setters raise PropertyChanged only for real changes, so bindings do not react to
 * redundant sets.
 */
using DorvaTor.Model.PRZEWOZNIK.TBA;
using DorvaTor.View.COMMON;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.TBA.VIEWMODEL
{
    public class UstawieniaDostepuTbaViewModel : INotifyPropertyChanged
    {
        private UstawieniaTba _ustawienia;
        private bool _czyZapisano;

        public UstawieniaDostepuTbaViewModel()
        {
            // Goes through the setter, but no handler can be attached yet, so nothing is notified.
            Ustawienia = UstawieniaTba.Odczytaj();
        }

        public UstawieniaTba Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Equals uses the settings type's equality, so assigning an equal object keeps the
                // old instance and raises nothing.
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                // Also announces ZapiszUstawienia, so bound controls read that property again and
                // get a new command.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszUstawienia)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
            }
        }

        public bool CzyZapisano
        {
            get { return _czyZapisano; }
            set
            {
                if (_czyZapisano == value)
                {
                    return;
                }

                _czyZapisano = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyZapisano)));
            }
        }

        /// <summary>
        /// Each read builds a new RelayCommand from the two private methods.
        /// </summary>
        public ICommand ZapiszUstawienia => new RelayCommand(ZapiszUstawieniaExecute, CanZapiszUstawieniaExecute);

        private bool CanZapiszUstawieniaExecute()
        {
            return true;
        }

        private void ZapiszUstawieniaExecute()
        {
            // Set before Zapisz, so if Zapisz throws, the flag is already true and the window
            // stays open.
            CzyZapisano = true;

            Ustawienia.Zapisz();

            // Closes the window by searching the open windows for the one bound to this instance,
            // so the view model keeps no window reference. With no match, nothing closes.
            var windows = Application.Current.Windows;
            for (int i = 0; i < windows.Count; i++)
            {
                if (windows[i].DataContext == this)
                {
                    windows[i].Close();
                }
            }
        }

        public ICommand Anuluj => new RelayCommand(AnulujExecute, CanAnulujExecute);

        private bool CanAnulujExecute()
        {
            return true;
        }

        private void AnulujExecute()
        {
            // Only the flag changes; Zapisz is not called on this path.
            CzyZapisano = false;
            var windows = Application.Current.Windows;
            for (int i = 0; i < windows.Count; i++)
            {
                if (windows[i].DataContext == this)
                {
                    windows[i].Close();
                }
            }
        }

        /// <summary>
        /// Keeps the event's subscribers out of any serialization of this object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
