/*
 * Backs a settings dialog for the courier defaults. The constructor loads the stored settings and
 * fills the lists of insurance kinds and terms offered for selection. Edits go straight into the
 * loaded UstawieniaSelloDoUslugaKurierska object. The Zapisz command persists it and closes every
 * window whose DataContext is this view model, while Anuluj only closes those windows, so unsaved
 * edits remain only in that in-memory instance.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.View.COMMON;
using System;

using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.SELLO.DO_POCZTY
{
    public class UstawieniaSelloDoUslugaKurierskaViewModel : INotifyPropertyChanged
    {
        private ObservableCollection<string> rodzajeUbezpieczenia;
        private ObservableCollection<string> dostepneTerminy;
        private UstawieniaSelloDoUslugaKurierska ustawienia;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        public UstawieniaSelloDoUslugaKurierskaViewModel()
        {
            this.Ustawienia = UstawieniaSelloDoUslugaKurierska.Odczytaj();
            // Lists every name of RodzajUbezpieczeniaType as a string, in declaration order.
            this.RodzajeUbezpieczenia = new ObservableCollection<string>(Enum.GetNames(typeof(RodzajUbezpieczeniaType)));

            // Only these two terms are offered, in this order, whatever else TerminKurierskaType
            // defines.
            this.DostepneTerminy = new ObservableCollection<string>();
            this.DostepneTerminy.Add(TerminKurierskaType.EKSPRES24.ToString());
            this.DostepneTerminy.Add(TerminKurierskaType.KRAJOWY.ToString());
        }


        public ObservableCollection<string> RodzajeUbezpieczenia
        {
            get { return this.rodzajeUbezpieczenia; }
            set
            {
                if (!object.Equals(this.rodzajeUbezpieczenia, value))
                {
                    this.rodzajeUbezpieczenia = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("RodzajeUbezpieczenia"));
                }
            }
        }

        public ObservableCollection<string> DostepneTerminy
        {
            get { return this.dostepneTerminy; }
            set
            {
                if (!object.Equals(this.dostepneTerminy, value))
                {
                    this.dostepneTerminy = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DostepneTerminy"));
                }
            }
        }

        public UstawieniaSelloDoUslugaKurierska Ustawienia
        {
            get { return this.ustawienia; }
            set
            {
                if (!object.Equals(this.ustawienia, value))
                {
                    this.ustawienia = value;

                    // Raising "Zapisz" makes bindings re-read the command property, which returns
                    // a new RelayCommand tied to this instance.
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Zapisz"));
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Ustawienia"));
                }
            }
        }

        /// <summary>
        /// Each read builds a new RelayCommand. CanZapiszExecute always returns true, so saving is
        /// never disabled.
        /// </summary>
        public ICommand Zapisz
        {
            get
            {
                return new RelayCommand(this.ZapiszExecute, this.CanZapiszExecute);
            }
        }

        public bool CanZapiszExecute()
        {
            return true;
        }

        /// <summary>
        /// Saves first, then closes, so if Zapisz throws, no window is closed.
        /// </summary>
        public void ZapiszExecute()
        {
            this.Ustawienia.Zapisz();

            WindowCollection windowCollection = Application.Current.Windows;
            for (int i = 0; i < windowCollection.Count; i++)
            {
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
                return new RelayCommand(this.AnulujExecute, this.CanAnulujExecute);
            }
        }

        public bool CanAnulujExecute()
        {
            return true;
        }

        /// <summary>
        /// Closes the dialog without writing anything.
        /// </summary>
        public void AnulujExecute()
        {
            WindowCollection windowCollection = Application.Current.Windows;
            for (int i = 0; i < windowCollection.Count; i++)
            {
                if (windowCollection[i].DataContext == this)
                {
                    windowCollection[i].Close();
                }
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
                propertyChanged(this, eventArgs);
        }
    }
}
