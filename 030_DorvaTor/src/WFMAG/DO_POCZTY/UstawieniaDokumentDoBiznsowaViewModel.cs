/*
 * Backs the settings window for UstawieniaDokumentDoBiznsowa. On construction it loads the stored
 * settings object and exposes it through Ustawienia, together with lists of enum member names for
 * the size-class and insurance-kind choices. The Zapisz command writes the settings and then
 * closes every window bound to this view model. Anuluj closes those windows without writing, so
 * edits stay only in the in-memory object, and the next view model reads the file again.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.View.COMMON;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.WFMAG.DO_POCZTY
{
    /// <summary>
    /// 
    /// </summary>
    public class UstawieniaDokumentDoBiznsowaViewModel : INotifyPropertyChanged
    {
        #region Pola

        private UstawieniaDokumentDoBiznsowa _ustawienia;
        private ObservableCollection<string> _rodzajeGabarytow;
        private ObservableCollection<string> _rodzajeUbezpieczen;
        private ObservableCollection<string> _dostepneFormyPlatnosci;

        #endregion Pola
        #region Konstruktor

        /// <summary>
        /// Konstruktor
        /// </summary>
        public UstawieniaDokumentDoBiznsowaViewModel()
        {
            // This loads first, so Ustawienia is never null for bindings, because Odczytaj always
            // returns an object.
            Ustawienia = UstawieniaDokumentDoBiznsowa.Odczytaj();

            // Enum.GetNames returns member names as strings, ordered by their underlying values. A
            // view bound to these lists therefore works with names, not enum values.
            RodzajeGabarytow = new ObservableCollection<string>(Enum.GetNames(typeof(GabarytBiznesowaType)));
            RodzajeUbezpieczen = new ObservableCollection<string>(Enum.GetNames(typeof(RodzajUbezpieczeniaType)));
        }

        #endregion Konstruktor
        #region Propercje

        /// <summary>
        /// 
        /// </summary>
        public UstawieniaDokumentDoBiznsowa Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // The settings class does not override Equals, so this is a reference comparison.
                // The Zapisz notification is raised as well, so a binding to the command property
                // reads it again and gets a fresh command.
                if (!object.Equals(_ustawienia, value))
                {
                    _ustawienia = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zapisz)));
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
                }
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public ObservableCollection<string> RodzajeGabarytow
        {
            get { return _rodzajeGabarytow; }
            set
            {
                if (!object.Equals(_rodzajeGabarytow, value))
                {
                    _rodzajeGabarytow = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajeGabarytow)));
                }
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public ObservableCollection<string> RodzajeUbezpieczen
        {
            get { return _rodzajeUbezpieczen; }
            set
            {
                if (!object.Equals(_rodzajeUbezpieczen, value))
                {
                    _rodzajeUbezpieczen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajeUbezpieczen)));
                }
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public ObservableCollection<string> DostepneFormyPlatnosci
        {
            get { return _dostepneFormyPlatnosci; }
            set
            {
                if (!object.Equals(_dostepneFormyPlatnosci, value))
                {
                    _dostepneFormyPlatnosci = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostepneFormyPlatnosci)));
                }
            }
        }

        #endregion Propercje
        #region Commands

        /// <summary>
        /// 
        /// </summary>
        public ICommand Zapisz
        {
            get
            {
                // Each read builds a new RelayCommand, so two reads return different objects.
                // CanZapiszExecute always allows execution.
                return new RelayCommand(ZapiszExecute, CanZapiszExecute);
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public bool CanZapiszExecute()
        {
            return true;
        }
        /// <summary>
        /// 
        /// </summary>
        public void ZapiszExecute()
        {
            // Saving happens before closing. Every open window whose DataContext is this instance
            // is closed; if none matches, the settings are still saved but nothing closes.
            Ustawienia.Zapisz();
            foreach (Window window in Application.Current.Windows)
            {
                if (window.DataContext == this)
                    window.Close();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public ICommand Anuluj
        {
            get
            {
                return new RelayCommand(AnulujExecute, CanAnulujExecute);
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public bool CanAnulujExecute()
        {
            return true;
        }
        /// <summary>
        /// 
        /// </summary>
        public void AnulujExecute()
        {
            // This closes the same windows as ZapiszExecute but never calls Zapisz, so changes
            // made through Ustawienia stay in memory only.
            foreach (Window window in Application.Current.Windows)
            {
                if (window.DataContext == this)
                    window.Close();
            }
        }

        #endregion Commands
        #region INotifyPropertyChanged member

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy keeps an unsubscribe between the null check and the call from causing
            // a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion INotifyPropertyChanged member
    }
}
