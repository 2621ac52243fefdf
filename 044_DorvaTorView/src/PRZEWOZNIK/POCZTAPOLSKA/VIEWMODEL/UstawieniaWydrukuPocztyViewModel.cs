/*
 * Edits the settings for printing postal documents. The constructor loads the stored settings
 * through UstawieniaWydrukuPoczty.Odczytaj and the printer names from
 * DrukarkiService.GetZainstalowaneZPustym, which the view offers as choices. Edits made in the
 * window change the loaded Ustawienia object in memory. Zapisz persists that object and then
 * closes the window. Anuluj closes it without calling Zapisz, so the edits are never written.
 * Windows are found by comparing their DataContext with this instance.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.View.COMMON;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL
{
    public class UstawieniaWydrukuPocztyViewModel : System.ComponentModel.INotifyPropertyChanged
    {

        #region Zmienne prywatne

        private UstawieniaWydrukuPoczty _ustawienia;
        private ObservableCollection<string> _zainstalowaneDrukarki;

        #endregion


        public UstawieniaWydrukuPocztyViewModel()
        {
            this.Ustawienia = UstawieniaWydrukuPoczty.Odczytaj();
            // The printer list is read once, when the view model is created. Printers added later
            // appear only after the window is opened again.
            this.ZainstalowaneDrukarki =new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
        }
       


        #region Własności

        public UstawieniaWydrukuPoczty Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value))
                    return;
                _ustawienia = value;
                // Zapisz builds a new RelayCommand on each read, so this notification makes
                // bindings pick up a command tied to the current state.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zapisz)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
            }
        }

        public ObservableCollection<string> ZainstalowaneDrukarki
        {
            get => _zainstalowaneDrukarki;
            set
            {
                if (Equals(_zainstalowaneDrukarki, value))
                    return;
                _zainstalowaneDrukarki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZainstalowaneDrukarki)));
            }
        }

        #endregion

        #region Metody ICommand

        public ICommand Zapisz => new RelayCommand(ZapiszExecute, CanZapiszExecute);
        public bool CanZapiszExecute()
        {
            return true;
        }
        public void ZapiszExecute()
        {
            // Saving happens before the window closes. If Zapisz throws, the loop is never reached
            // and the window stays open.
            this.Ustawienia.Zapisz();
            System.Windows.WindowCollection w = System.Windows.Application.Current.Windows;
            for (int i = 0; i < w.Count; i++)
            {
                if (w[i].DataContext == this)
                {
                    w[i].Close();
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
            // Closes every window bound to this instance without saving. Any edits made to
            // Ustawienia remain only in memory.
            System.Windows.WindowCollection w = System.Windows.Application.Current.Windows;
            for (int i = 0; i < w.Count; i++)
            {
                if (w[i].DataContext == this)
                {
                    w[i].Close();
                }
            }
        }
        #endregion

        #region Deklaracja zdarzeń i interfejsów

        [field: NonSerializedAttribute()]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a null invocation.
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion
    }
}
