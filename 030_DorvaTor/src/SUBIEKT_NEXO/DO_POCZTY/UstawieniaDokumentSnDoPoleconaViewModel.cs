/*
 * Backs a WPF dialog for the UstawieniaDokumentSnDoPolecona settings and is constructed with no
 * arguments. The constructor loads the stored settings with Odczytaj and prepares two option
 * lists: the GabarytType names as strings and the FormatType values themselves. Zapisz persists
 * the loaded object and then closes every window bound to this instance, while Anuluj closes them
 * without saving. Setters notify through cached PropertyChangedEventArgs only on a real change.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    public class UstawieniaDokumentSnDoPoleconaViewModel : INotifyPropertyChanged
    {
        private ObservableCollection<string> rodzajeGabarytow;
        private ObservableCollection<FormatType> dostepneFormaty;

        public UstawieniaDokumentSnDoPoleconaViewModel()
        {
            Ustawienia = (UstawieniaDokumentSnDoPolecona.Odczytaj());
            RodzajeGabarytow = new ObservableCollection<string>(Enum.GetNames(typeof(GabarytType)));

            // Unlike RodzajeGabarytow, this list holds typed FormatType values from EnumExtension,
            // so a bound selection yields a FormatType rather than a name string.
            DostepneFormaty = EnumExtension.GetObservableCollection<FormatType>();
        }

        public ObservableCollection<string> RodzajeGabarytow
        {
            get { return rodzajeGabarytow; }
            set
            {
                if (Equals(rodzajeGabarytow, value))
                {
                    return;
                }
                rodzajeGabarytow = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.RodzajeGabarytow);
            }
        }
        public ObservableCollection<FormatType> DostepneFormaty
        {
            get { return dostepneFormaty; }
            set
            {
                if (Equals(dostepneFormaty, value))
                {
                    return;
                }
                dostepneFormaty = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.DostepneFormaty);
            }
        }

        private UstawieniaDokumentSnDoPolecona ustawienia;

        public UstawieniaDokumentSnDoPolecona Ustawienia
        {
            get { return ustawienia; }
            set
            {

                if (Equals(ustawienia, value))
                {
                    return;
                }
                ustawienia = value;
                // Notifying Zapisz together with Ustawienia makes bindings fetch a new command
                // instance after the settings object is replaced.
                OnPropertyChanged(PropertyChangedEventArgsCache.Zapisz);
                OnPropertyChanged(PropertyChangedEventArgsCache.Ustawienia);
            }
        }

        public ICommand Zapisz
        {
            get
            {
                return new RelayCommand(ZapiszExecute, CanZapiszExecute);
            }
        }
        public bool CanZapiszExecute()
        {
            return true;
        }
        public void ZapiszExecute()
        {
            // If Zapisz throws, the exception leaves before the loop runs, so the window stays
            // open.
            Ustawienia.Zapisz();

            var col = Application.Current.Windows;
            // Closes every window whose DataContext is this very instance, compared by reference;
            // other open dialogs are left alone.
            for (var index = 0; index < col.Count; index++)
            {
                if (col[index].DataContext == this)
                {
                    col[index].Close();
                }
            }
        }


        public ICommand Anuluj
        {
            get
            {
                return new RelayCommand(AnulujExecute, CanAnulujExecute);
            }
        }
        public bool CanAnulujExecute()
        {
            return true;
        }
        /// <summary>
        /// Closes the bound windows without calling Ustawienia.Zapisz.
        /// </summary>
        public void AnulujExecute()
        {
            var col = Application.Current.Windows;
            for (var index = 0; index < col.Count; index++)
            {
                if (col[index].DataContext == this)
                {
                    col[index].Close();
                }
            }
        }


        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)

        {
            // The handler is read once so the null check and the call see the same delegate.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

    }
}
