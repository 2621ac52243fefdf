/*
 * Holds an UstawieniaWydrukuTba object for editing, taken in the constructor from
 * Serializacja.KlonujSerializujac on the passed settings, together with the list from
 * DrukarkiService.GetZainstalowaneZPustym. The save and cancel commands only set CzyZapisano and
 * close every window whose DataContext is this view model. Neither command persists anything here,
 * so the result is left in Ustawienia and CzyZapisano.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.TBA;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.View.COMMON;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.TBA.VIEWMODEL
{
    public class UstawieniaWydrukuTbaViewModel : INotifyPropertyChanged
    {
        private UstawieniaWydrukuTba _ustawienia;
        private bool _czyZapisano;
        /// <summary>
        /// Filled once in the constructor from GetZainstalowaneZPustym.
        /// </summary>
        private ObservableCollection<string> _zainstalownaeDrukarki;

        public UstawieniaWydrukuTbaViewModel(UstawieniaWydrukuTba ustawienia)
        {
            // Ustawienia is set from what KlonujSerializujac returns for the argument, and this
            // view model only ever touches that returned object.
            Ustawienia = DorvaTor.Model.COMON.Serializacja.KlonujSerializujac(ustawienia);
            // Wrapped in an ObservableCollection, so a bound list is told about later additions or
            // removals.
            ZainstalownaeDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
        }

        public UstawieniaWydrukuTba Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Equals uses the settings type's equality, so an equal value is ignored without
                // notification. Unlike UstawieniaDostepuTbaViewModel, no command property is
                // re-announced here.
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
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

        public ObservableCollection<string> ZainstalownaeDrukarki
        {
            get { return _zainstalownaeDrukarki; }
            set
            {
                if (Equals(_zainstalownaeDrukarki, value))
                {
                    return;
                }

                _zainstalownaeDrukarki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZainstalownaeDrukarki)));
            }
        }

        /// <summary>
        /// A new RelayCommand is built on each read.
        /// </summary>
        public ICommand ZapiszUstawienia => new RelayCommand(ZapiszUstawieniaExecute, CanZapiszUstawieniaExecute);

        private bool CanZapiszUstawieniaExecute()
        {
            return true;
        }

        private void ZapiszUstawieniaExecute()
        {
            // No save call follows: the flag and the Ustawienia object are all this command leaves
            // behind.
            CzyZapisano = true;

            // Closes the host window by matching DataContext against this instance, so no window
            // reference is stored. Every matching window closes.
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
            // Same close path as saving, but with the flag cleared.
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
        /// Subscribers are excluded if this object is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
