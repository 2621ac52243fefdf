/*
 * Edits one settings object in a window. The constructor loads it with
 * UstawieniaDokumentDoFirmowaPolecona.Odczytaj and the view binds to Ustawienia. The Zapisz
 * command saves it through its Zapisz method and then closes the window, while Anuluj only closes
 * it. Both commands find their window by scanning the application's open windows for one whose
 * DataContext is this instance, so this view model must be set as the window's DataContext for
 * closing to work.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using DorvaTor.View.COMMON;
using DorvaTor.WFMAG;

namespace DorvaTor.WFMAG.DO_POCZTY
{
    public class UstawieniaDokumentDoFirmowaPoleconaViewModel : INotifyPropertyChanged
    {
        public UstawieniaDokumentDoFirmowaPoleconaViewModel()
        {
            Ustawienia = UstawieniaDokumentDoFirmowaPolecona.Odczytaj();
        }

        UstawieniaDokumentDoFirmowaPolecona ustawienia;
        public UstawieniaDokumentDoFirmowaPolecona Ustawienia
        {
            get { return ustawienia; }
            set
            {
                if (Equals(ustawienia, value))
                    return;

                ustawienia = value;

                // Zapisz builds a new RelayCommand on every read, so announcing it makes bound
                // controls fetch a fresh command along with the new settings.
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
            Ustawienia.Zapisz();

            var listaOkien = Application.Current.Windows;
            for (int i = 0; i < listaOkien.Count; i++)
            {
                // DataContext is typed as object, so this is a reference comparison and a window
                // bound to another instance stays open.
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
            // Copying the delegate first means a handler removed on another thread after the null
            // check cannot cause a call through null.
            PropertyChangedEventHandler eh = this.PropertyChanged;
            if (eh != null)
            {
                eh(this, eventArgs);
            }
        }
    }
}
