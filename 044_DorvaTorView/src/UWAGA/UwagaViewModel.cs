/*
 * View model for a dialog that shows or edits one note and its kind. The constructor stores the
 * available kinds and the note. It then swaps the note's kind for the matching instance from that
 * list. CzyPodglad marks preview mode and disables Zapisz. Zapisz sets CzyZapisane and closes this
 * view model's window, while Anuluj closes it without setting the flag. After the window closes,
 * CzyZapisane is the only thing that tells a save from a cancel.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Windows;
using DevExpress.Mvvm;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.View.COMMON;
using System.Collections.ObjectModel;

namespace DorvaTor.View.UWAGA
{
    public class UwagaViewModel : INotifyPropertyChanged
    {
        private ObservableCollection<WartoscSlownika> _RodzajeUwagi;
        public ObservableCollection<WartoscSlownika> RodzajeUwagi
        {
            get => _RodzajeUwagi;

            set
            {
                if (object.Equals(_RodzajeUwagi, value))
                    return;

                _RodzajeUwagi = value;
                RaisePropertyChanged(Nameof.RodzajeUwagi);
            }
        }

        private bool _CzyPodglad = false;
        public bool CzyPodglad
        {
            get => _CzyPodglad;

            set
            {
                if (_CzyPodglad == value)
                    return;

                _CzyPodglad = value;
                // Zapisz returns a new RelayCommand on each get, so raising its change makes the
                // binding fetch a fresh command and re-check CanZapiszExecute against the new
                // preview state.
                RaisePropertyChanged(Nameof.Zapisz);
                RaisePropertyChanged(Nameof.CzyPodglad);
            }
        }

        private Uwaga _WyswietlonaUwaga = null;
        public Uwaga WyswietlonaUwaga
		{
            get => _WyswietlonaUwaga;

            set
            {
                if (object.Equals(_WyswietlonaUwaga, value))
                    return;

                _WyswietlonaUwaga = value;
                RaisePropertyChanged(Nameof.WyswietlonaUwaga);
            }
        }

        private bool _CzyZapisane = false;
        public bool CzyZapisane
        {
            get => _CzyZapisane;

            set
            {
                if (_CzyZapisane == value)
                    return;

                _CzyZapisane = value;
                RaisePropertyChanged(Nameof.CzyZapisane);
            }
        }
        /// <summary>
        /// Leaves the kinds list and the note null; CzyPodglad stays false, so Zapisz is enabled.
        /// </summary>
        public UwagaViewModel ()
        {
        }

        public UwagaViewModel(Uwaga uwaga, bool czyPodglad, ObservableCollection<WartoscSlownika> rodzajeUwagi)
        {
            RodzajeUwagi = rodzajeUwagi;
            WyswietlonaUwaga = uwaga;
            // Requires uwaga and uwaga.Rodzaj to be non-null. For example, a note whose kind has
            // ID 3 gets the list element with ID 3, so a selector bound to RodzajeUwagi finds the
            // same instance; if no ID matches, Rodzaj becomes null.
            WyswietlonaUwaga.Rodzaj = RodzajeUwagi.Where(r => r.ID == uwaga.Rodzaj.ID).FirstOrDefault();
            CzyPodglad = czyPodglad;
        }

        public ICommand Zapisz
		{
			get
            {
                return new RelayCommand(ZapiszExecute, CanZapiszExecute);
            }
		}
        private bool CanZapiszExecute()
        {
            return !CzyPodglad;
        }
        private void ZapiszExecute()
        {
            CzyZapisane = true;
            // The == on DataContext compares references, so only windows bound to this exact
            // instance close.
            foreach ( Window window in Application.Current.Windows )
            {
                if ( window.DataContext == this )
                    window.Close();
            }
        }

		public ICommand Anuluj
		{
			get
			{
				return new RelayCommand(AnulujExecute, CanAnulujExecute);
			}
		}

		private bool CanAnulujExecute()
		{
			return true;
		}

		private void AnulujExecute()
		{
            foreach ( Window window in Application.Current.Windows )
            {
                if ( window.DataContext == this )
                    window.Close();
            }
		}

        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the handler to a local keeps an unsubscribe between the null check and the
            // call from leaving a null delegate.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
