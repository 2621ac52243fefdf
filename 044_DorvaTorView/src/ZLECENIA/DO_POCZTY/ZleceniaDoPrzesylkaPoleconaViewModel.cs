/*
 * View model for the registered-letter order settings window: it reads the stored settings and
 * offers the names of the size enum as a choice list. It exposes Save and Cancel commands, which
 * both close every open window whose DataContext is this instance; Save writes the settings first.
 * Setters notify bound controls of changes.
 */
using DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_POCZTY;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.View.COMMON;

namespace DorvaTor.View.ZLECENIA.DO_POCZTY
{
    public class ZleceniaDoPrzesylkaPoleconaViewModel : INotifyPropertyChanged
    {
        private ZlecenieDoPrzesylkaPoleconaUstawienia _ustawienia;
        private ObservableCollection<string> _rodzajeGabarytow;

        public ZleceniaDoPrzesylkaPoleconaViewModel()
        {
            Ustawienia = ZlecenieDoPrzesylkaPoleconaUstawienia.Odczytaj();
            // The list holds enum names as strings, ordered by underlying value, not the enum
            // values themselves.
            var rodzajeGabarytu = Enum.GetNames(typeof(GabarytType));
            RodzajeGabarytow = new ObservableCollection<string>(rodzajeGabarytu);
        }

        public ZlecenieDoPrzesylkaPoleconaUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                // Zapisz is announced first so bindings fetch a fresh command object, since its
                // getter builds a new one on each read.
                OnPropertyChanged(BINDABLE.Zapisz);
                OnPropertyChanged(BINDABLE.Ustawienia);
            }
        }

        public ObservableCollection<string> RodzajeGabarytow
        {
            get => _rodzajeGabarytow;
            set
            {
                if (Equals(_rodzajeGabarytow, value))
                {
                    return;
                }

                _rodzajeGabarytow = value;
                OnPropertyChanged(BINDABLE.RodzajeGabarytow);
            }
        }
        /// <summary>
        /// A new RelayCommand is made on every read; CanZapiszExecute always returns true.
        /// </summary>
        public ICommand Zapisz => new RelayCommand(ZapiszExecute, CanZapiszExecute);

        public bool CanZapiszExecute()
        {
            return true;
        }

        public void ZapiszExecute()
        {
            Ustawienia.Zapisz();
            // Matching is by reference, so only windows bound to this instance close, and all of
            // them do.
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
