/*
 * View model for a window that lists the status records of one shipment. The constructor copies
 * the given records into an observable collection and stores the shipment number and record count.
 * A close command finds and closes each open window whose data context is this instance. The class
 * implements INotifyPropertyChanged itself, and each setter notifies only on a real change.
 */
using DorvaTor.ModelSTD.COMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using DorvaTor.View.COMMON;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;

namespace DorvaTor.View.PRZEWOZNIK.STATUSY.VIEWMODEL
{
    public class HistoriaStatusowVIEWModel : INotifyPropertyChanged
    {
        #region propertisy

        private string _numerPrzesylki;

        public string NumerPrzesylki
        {
            get => _numerPrzesylki;
            set
            {
                // string.Equals compares ordinally, and two nulls count as equal, so setting null
                // twice raises nothing.
                if (string.Equals(_numerPrzesylki, value)) return;
                _numerPrzesylki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerPrzesylki)));
            }
        }

        private int _iloscStatusow;

        /// <summary>
        /// Set once from the count of the input list; adding to ListaStatusow later does not update
        /// it.
        /// </summary>
        public int IloscStatusow
        {
            get => _iloscStatusow;
            set
            {
                if (_iloscStatusow == value) return;
                _iloscStatusow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IloscStatusow)));
            }
        }

        private ObservableCollection<RekordStatusu> _listaStatusow;

        public ObservableCollection<RekordStatusu> ListaStatusow
        {
            get => _listaStatusow;
            set
            {
                if (Equals(_listaStatusow, value)) return;
                _listaStatusow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ListaStatusow)));
            }
        }

        #endregion propertisy

        #region komendy

        /// <summary>
        /// The getter builds a new RelayCommand on each read, and the command is always enabled.
        /// </summary>
        public ICommand ZamknijOkno => new RelayCommand(
            ZamknijOknoExecute, CanZamknijOknoExecute);

        private bool CanZamknijOknoExecute()
        {
            return true;
        }

        /// <summary>
        /// The view model has no reference to its window, so it looks through every open
        /// application window for one whose DataContext is this instance. It closes each one that
        /// matches.
        /// </summary>
        private void ZamknijOknoExecute()
        {
            WindowCollection windows = Application.Current.Windows;

            for (int i = 0; i < windows.Count; i++)
            {
                if (windows[i].DataContext == this)
                {
                    windows[i].Close();
                }
            }
        }

        #endregion komendy

        #region konstruktory

        /// <summary>
        /// Records are copied one by one into a new collection in input order. A null listaStatusow
        /// throws at the foreach, and an empty one gives a count of zero.
        /// </summary>
        public HistoriaStatusowVIEWModel(string numerListu, List<RekordStatusu> listaStatusow)
        {
            ListaStatusow = new ObservableCollection<RekordStatusu>();
            foreach (RekordStatusu rekord in listaStatusow)
            {
                ListaStatusow.Add(rekord);
            }

            NumerPrzesylki = numerListu;
            IloscStatusow = listaStatusow.Count;
        }

        #endregion konstruktory

        #region INotifyPropertyChanged

        /// <summary>
        /// Keeps the event's backing field out of serialization, so no subscribers are serialized
        /// with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call means nothing happens when there are no subscribers.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => this.PropertyChanged?.Invoke(this, eventArgs);

        #endregion INotifyPropertyChanged
    }
}
