/*
 * Lets the user pick one export method from a list and closes its own window either way.
 * WybranaMetodaEksportu then holds the chosen method, or null after cancelling. Unlike the other
 * dialogs here, it implements INotifyPropertyChanged itself rather than inheriting from
 * UstawieniaViewModelBase. Both commands find their window by checking which open windows have
 * this instance as DataContext, so the window must be bound to this exact object.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    public class WybierzMetodeEksportuViewModel : INotifyPropertyChanged
    {
        public WybierzMetodeEksportuViewModel(List<MetodaEksportu> metody, string daneDokumentu)
        {
            // Copies the given items into a new collection; a null list throws.
            DostepneMetodyEskportu = new ObservableCollection<MetodaEksportu>(metody);
            DaneDokumentuZrodlowego = daneDokumentu;
        }

        #region Properties

        private string _daneDokumentuZrodlowego;

        public string DaneDokumentuZrodlowego
        {
            get { return _daneDokumentuZrodlowego; }
            set
            {
                if (string.Equals(_daneDokumentuZrodlowego, value))
                {
                    return;
                }

                _daneDokumentuZrodlowego = value;
                RaisePropertyChanged(ArgumentyZmian.DaneDokumentuZrodlowego);
            }
        }

        private ObservableCollection<MetodaEksportu> _dostepneMetodyEskportu;
        public ObservableCollection<MetodaEksportu> DostepneMetodyEskportu
        {
            get { return _dostepneMetodyEskportu; }
            set
            {
                if (Equals(_dostepneMetodyEskportu, value))
                {
                    return;
                }

                _dostepneMetodyEskportu = value;
                RaisePropertyChanged(ArgumentyZmian.DostepneMetodyEskportu);
            }
        }

        private MetodaEksportu _wybranaMetodaEksportu;

        public MetodaEksportu WybranaMetodaEksportu
        {
            get { return _wybranaMetodaEksportu; }
            set
            {
                if (Equals(_wybranaMetodaEksportu, value))
                {
                    return;
                }

                _wybranaMetodaEksportu = value; 
                // Also raises the WybierzMetode change args, so listeners of that notification
                // learn that the selection changed.
                RaisePropertyChanged(ArgumentyZmian.WybierzMetode);
                RaisePropertyChanged(ArgumentyZmian.WybranaMetodaEksportu);
            }
        } 

        #endregion

        /// <summary>
        /// The getter builds a new RelayCommand on every read.
        /// </summary>
        public ICommand WybierzMetode => new RelayCommand(WybierzMetodeExecute, CanWybierzMetodeExecute);

        /// <summary>
        /// Through the command, choosing is possible only once a method is selected.
        /// </summary>
        public bool CanWybierzMetodeExecute()
        {
            return WybranaMetodaEksportu != null;
        }

        public void WybierzMetodeExecute()
        {
            foreach (Window win in Application.Current.Windows)
            {
                // Reference comparison: a window bound to any other instance stays open.
                if (win.DataContext == this)
                {
                    win.Close();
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
            // Cleared before closing, so a null selection after the window closes means the dialog
            // was cancelled.
            WybranaMetodaEksportu = null;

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
            // Copied to a local, so a handler removed between the null check and the call cannot
            // cause a null reference.
            handler?.Invoke(this, eventArgs);
        }
    }
}
