/*
 * Runs the same save and cancel flow as the other settings dialog, here for
 * UstawieniaDokumentDoPolecona, and adds two lists the view can offer as choices: gabaryt names
 * and format values. The constructor loads the saved settings first and then fills both lists.
 * Nothing here links a list entry to a field of Ustawienia, so a selection reaches the settings
 * only through the view's bindings. Closing works by scanning Application.Current.Windows for a
 * window whose DataContext is this very instance.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View;
using DorvaTor.View.COMMON;

namespace DorvaTor.WFMAG.DO_POCZTY
{
    public class UstawieniaDokumentDoPoleconaViewModel : INotifyPropertyChanged
    {
        public UstawieniaDokumentDoPoleconaViewModel()
        {
            Ustawienia = UstawieniaDokumentDoPolecona.Odczytaj();

            // Holds the enum names as strings, in the order Enum.GetNames returns them (by
            // underlying value), so a control bound here yields a name string rather than a
            // GabarytType value. DostepneFormaty below holds typed FormatType values instead.
            RodzajeGabarytow = new ObservableCollection<string>(Enum.GetNames(typeof(GabarytType)));
            DostepneFormaty = EnumExtension.GetObservableCollection<FormatType>();
        }

        ObservableCollection<string> rodzajeGabarytow;
        public ObservableCollection<string> RodzajeGabarytow
        {
            get { return rodzajeGabarytow; }
            set
            {
                // ObservableCollection keeps object's reference Equals. Assigning the same
                // collection again therefore raises nothing, while a new collection with identical
                // items is still announced.
                if (Equals(rodzajeGabarytow, value))
                    return;

                rodzajeGabarytow = value;
                OnPropertyChanged(nameof(RodzajeGabarytow));
            }
        }

        ObservableCollection<FormatType> dostepneFormaty;
        public ObservableCollection<FormatType> DostepneFormaty
        {
            get { return dostepneFormaty; }
            set
            {
                if (Equals(dostepneFormaty, value))
                    return;

                dostepneFormaty = value;
                OnPropertyChanged(nameof(DostepneFormaty));
            }
        }

        UstawieniaDokumentDoPolecona ustawienia;
        public UstawieniaDokumentDoPolecona Ustawienia
        {
            get { return ustawienia; }
            set
            {
                if (Equals(ustawienia, value))
                    return;

                ustawienia = value;

                // The field is stored before either notification, so listeners reacting to Zapisz
                // or Ustawienia already see the new settings.
                OnPropertyChanged(nameof(Zapisz));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ICommand Zapisz => new RelayCommand(ZapiszExecute, CanZapiszExecute);

        public bool CanZapiszExecute()
        {
            return true;
        }

        public void ZapiszExecute()
        {
            // Saving comes before closing. If Zapisz throws, the loop below is never reached and
            // the window stays open.
            Ustawienia.Zapisz();

            var listaOkien = Application.Current.Windows;
            for (int i = 0; i < listaOkien.Count; i++)
            {
                if (listaOkien[i].DataContext == this)
                {
                    listaOkien[i].Close();
                }
            }
        }


        public ICommand Anuluj => new RelayCommand(AnulujExecute, CanAnulujExecute);

        public bool CanAnulujExecute()
        {
            return true;
        }

        public void AnulujExecute()
        {
            // Only closes the window. Edits already pushed into Ustawienia through bindings remain
            // in this in-memory object, but this method does not write them.
            var listaOkien = Application.Current.Windows;
            for (int i = 0; i < listaOkien.Count; i++)
            {
                if (listaOkien[i].DataContext == this)
                {
                    listaOkien[i].Close();
                }
            }
        }



        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler eh = this.PropertyChanged;
            if (eh != null)
            {
                eh(this, eventArgs);
            }
        }
    }
}
