/*
 * Backs a settings dialog: on creation it loads the stored settings object and lists every value
 * of the package-type enum for selection. Bound controls change that settings object directly. The
 * Zapisz command writes it to storage and then closes each open window whose DataContext is this
 * instance. Anuluj only closes those windows, so nothing is written and a later Odczytaj returns
 * the previously saved state.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;
using DorvaTor.View.COMMON;

namespace DorvaTor.SELLO.DO_RUCH
{
    public class UstawieniaSelloDoPWRViewModel : INotifyPropertyChanged
    {
        private UstawieniaSelloDoPWR _ustawienia;
        private ObservableCollection<TypPaczkiPWR> _dostepneTypyPaczki;

        public UstawieniaSelloDoPWRViewModel()
        {
            // Odczytaj never returns null, so bindings to the settings' properties always have a
            // source object.
            Ustawienia = UstawieniaSelloDoPWR.Odczytaj();
            // Lists every declared TypPaczkiPWR value in ascending order of its underlying number,
            // so a new enum member becomes selectable without changes here.
            var values = Enum.GetValues(typeof(TypPaczkiPWR)).Cast<TypPaczkiPWR>();
            DostepneTypyPaczki = new ObservableCollection<TypPaczkiPWR>(values);
        }

        public UstawieniaSelloDoPWR Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // UstawieniaSelloDoPWR does not override Equals, so this is a reference check, and
                // reassigning the same instance raises nothing.
                if (object.Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(PropertyChangedArgsCache.Zapisz);
                OnPropertyChanged(PropertyChangedArgsCache.Ustawienia);
            }
        }

        public ObservableCollection<TypPaczkiPWR> DostepneTypyPaczki
        {
            get { return _dostepneTypyPaczki; }
            set
            {
                if (object.Equals(_dostepneTypyPaczki, value)) return;
                _dostepneTypyPaczki = value;
                OnPropertyChanged(PropertyChangedArgsCache.DostepneTypyPaczki);
            }
        }

        public ICommand Zapisz
        {
            // A new RelayCommand is built on each read; CanZapiszExecute always returns true, so
            // the command is always enabled.
            get { return new RelayCommand(ZapiszExecute, CanZapiszExecute); }
        }

        public bool CanZapiszExecute()
        {
            return true;
        }

        public void ZapiszExecute()
        {
            Ustawienia.Zapisz();
            WindowCollection windows = Application.Current.Windows;
            // Matching on DataContext closes only windows bound to this view model and leaves
            // other open windows alone.
            for (int i = 0; i < windows.Count; i++)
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

        public bool CanAnulujExecute()
        {
            return true;
        }

        public void AnulujExecute()
        {
            // Edits already pushed into Ustawienia stay only in that in-memory object, because no
            // save happens on this path.
            WindowCollection windows = Application.Current.Windows;
            for (int i = 0; i < windows.Count; i++)
            {
                if (windows[i].DataContext == this)
                {
                    windows[i].Close();
                }
            }
        }


        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var evt = PropertyChanged;
            if (evt != null)
            {
                evt(this, eventArgs);
            }
        }

    }
}
