/*
 * Shows a list of recipients and records whether the user confirmed a choice, closing its own
 * window in both cases. WybranyOdbiorca holds the choice as an int. CzyWybranoOdbiorce tells
 * whether it was confirmed: true after WybierzOdbiorce, false after ZamknijOkno.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    public class WyborAdresuVIEWModel : INotifyPropertyChanged
    {
        public WyborAdresuVIEWModel(List<string> odbiorcy)
        {
            ListaOdbiorcow = new ObservableCollection<string>(odbiorcy);
        }


        #region Properties

        /// <summary>
        /// An int starting at 0, not one of the strings in ListaOdbiorcow. Confirming without
        /// changing the selection keeps 0.
        /// </summary>
        private int _wybranyOdbiorca;

        public int WybranyOdbiorca
        {
            get { return _wybranyOdbiorca; }

            set
            {
                if (_wybranyOdbiorca == value)
                {
                    return;
                }

                _wybranyOdbiorca = value;
                RaisePropertyChanged(ArgumentyZmian.WybranyOdbiorca);
            }
        }

        /// <summary>
        /// Only the two commands set this, so closing the window any other way leaves it at its
        /// default of false or at its last value.
        /// </summary>
        private bool _czyWybranoOdbiorce;

        public bool CzyWybranoOdbiorce
        {
            get { return _czyWybranoOdbiorce; }

            set
            {
                if (_czyWybranoOdbiorce == value)
                {
                    return;
                }

                _czyWybranoOdbiorce = value;
                RaisePropertyChanged(ArgumentyZmian.CzyWybranoOdbiorce);
            }
        }

        private ObservableCollection<string> _listaOdbiorcow;

        public ObservableCollection<string> ListaOdbiorcow
        {
            get { return _listaOdbiorcow; }

            set
            {
                if (Equals(_listaOdbiorcow, value))
                {
                    return;
                }

                _listaOdbiorcow = value;
                RaisePropertyChanged(ArgumentyZmian.ListaOdbiorcow);
            }
        }

        #endregion
        
        /// <summary>
        /// Always executable, so a confirmation can happen with no explicit selection. A new
        /// RelayCommand is built on each read.
        /// </summary>
        public ICommand WybierzOdbiorce => new RelayCommand(WybierzOdbiorceExecute, CanWybierzOdbiorceExecute);
        
        private bool CanWybierzOdbiorceExecute()
        {
            return true;
        }

        private void WybierzOdbiorceExecute()
        {
            // Set before closing, so the value is final by the time the window closes.
            CzyWybranoOdbiorce = true;
            foreach (Window win in Application.Current.Windows)
            {
                // Reference comparison with this instance; only windows bound to this exact object
                // are closed.
                if (win.DataContext == this)
                {
                    win.Close();
                }
            }
        }

        public ICommand ZamknijOkno => new RelayCommand(ZamknijOknoExecute, CanZamknijOknoExecute);

        private bool CanZamknijOknoExecute()
        {
            return true;
        }

        private void ZamknijOknoExecute()
        {
            // Set explicitly because an earlier confirmation may have left it true.
            CzyWybranoOdbiorce = false;
            foreach (Window win in Application.Current.Windows)
            {
                if (win.DataContext == this)
                {
                    win.Close();
                }
            }
        }



        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
