/*
 * View model for a settings window. It exposes a UstawieniaSelloInPost object and lists of package
 * kinds and services for the view to bind to, plus two commands. Zapisz saves the settings through
 * their own Zapisz method and then closes the window; Anuluj only closes it. Both commands find
 * their window by scanning the application's open windows for one whose DataContext is this
 * instance. This instance must therefore be set as the window's DataContext, or neither command
 * closes anything.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS;
using DorvaTor.View.COMMON;

namespace DorvaTor.SELLO.DO_INPOST
{
    public class ustawieniaSelloInPostViewModel : INotifyPropertyChanged
    {
        private UstawieniaSelloInPost _Ustawienia;
        private ObservableCollection<RodzajPaczkiInPost> _RodzajePaczki;
        private ObservableCollection<DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.SerwisInPost> _DostepneSerwisy;

        public UstawieniaSelloInPost Ustawienia
        {
            get { return this._Ustawienia; }
            set
            {
                if (!object.Equals(this._Ustawienia, value))
                {
                    this._Ustawienia = value;
                    // The notification for Zapisz is raised as well, so bindings to that command
                    // re-read it whenever the settings object is replaced.
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Zapisz)));
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Ustawienia)));
                }
            }
        }
        public ObservableCollection<RodzajPaczkiInPost> RodzajePaczki
        {
            get { return this._RodzajePaczki; }
            set
            {
                if (!object.Equals(this._RodzajePaczki, value))
                {
                    this._RodzajePaczki = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.RodzajePaczki)));
                }
            }
        }
        public ObservableCollection<DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.SerwisInPost> DostepneSerwisy
        {
            get { return this._DostepneSerwisy; }
            set
            {
                if (!object.Equals(this._DostepneSerwisy, value))
                {
                    this._DostepneSerwisy = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DostepneSerwisy)));
                }
            }
        }
        public ICommand Zapisz
        {
            get
            {
                // Each read builds a new RelayCommand. Its delegates point at this instance's
                // methods, so every copy saves whatever Ustawienia holds when it runs.
                return new RelayCommand(new Action(this.ZapiszExecute), new Func<Boolean>(this.CanZapiszExecute));
            }
        }
        public Boolean CanZapiszExecute()
        {
            return true;
        }
        public void ZapiszExecute()
        {
            // Ustawienia must be set before this runs. The save comes before the close loop, so if
            // Zapisz throws, the window stays open.
            this.Ustawienia.Zapisz();
            WindowCollection windowCollection = Application.Current.Windows;
            for (Int32 i = 0; i < windowCollection.Count; i++)
            {
                // Reference comparison means only windows bound to this exact view model instance
                // are closed; other windows showing similar settings stay open.
                if (windowCollection[i].DataContext == this)
                {
                    windowCollection[i].Close();
                }
            }
        }
        public ICommand Anuluj
        {
            get
            {
                return new RelayCommand(new Action(this.AnulujExecute), new Func<Boolean>(this.CanAnulujExecute));
            }
        }
        public Boolean CanAnulujExecute()
        {
            return true;
        }
        /// <summary>
        /// This closes the window without calling Ustawienia.Zapisz, so this command writes nothing
        /// to storage.
        /// </summary>
        public void AnulujExecute()
        {
            WindowCollection windowCollection = Application.Current.Windows;
            for (Int32 i = 0; i < windowCollection.Count; i++)
            {
                if (windowCollection[i].DataContext == this)
                {
                    windowCollection[i].Close();
                }
            }
        }

        #region INotifyPropertyChanged

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
        #endregion
    }
}
