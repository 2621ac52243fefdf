/*
 * Backs a WPF settings dialog for UstawieniaDokumentSnDoBiznesowa. The constructor loads the
 * stored settings with Odczytaj and wraps the caller's delivery-method names and the names of two
 * enums as bindable collections. Zapisz persists the loaded settings object and then closes every
 * window whose DataContext is this instance. Anuluj closes the same windows without persisting
 * anything. Each setter raises PropertyChanged, using cached event args, only when the assigned
 * value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    public class UstawieniaDokumentSNDoBiznesowaViewModel : INotifyPropertyChanged
    {
        private ObservableCollection<string> dostepneSposobyDostawy;


        /// <summary>
        /// The caller supplies the delivery-method names, which are copied into an
        /// ObservableCollection through the CollectionExtension helper so the view gets a bindable
        /// list.
        /// </summary>
        public UstawieniaDokumentSNDoBiznesowaViewModel(List<string> dostepneSposobyDostawy)
        {

            // Assigning through the property raises change notifications, but nothing can have
            // subscribed yet while the constructor runs.
            Ustawienia = (UstawieniaDokumentSnDoBiznesowa.Odczytaj());
            DostepneSposobyDostawy = CollectionExtension.ToObservableCollection(dostepneSposobyDostawy);

            // Enum.GetNames returns member names ordered by their underlying values, so these
            // lists offer names as strings, not enum values.
            RodzajeGabarytow = new ObservableCollection<string>(Enum.GetNames(typeof(GabarytBiznesowaType)));
            RodzajeUbezpieczen = new ObservableCollection<string>(Enum.GetNames(typeof(RodzajUbezpieczeniaType)));


        }

        public ObservableCollection<string> DostepneSposobyDostawy
        {
            get { return dostepneSposobyDostawy; }
            set
            {
                // Static Equals returns true for the same reference or for two nulls, so
                // re-assigning the current collection raises no notification.
                if (Equals(dostepneSposobyDostawy, value))
                {
                    return;
                }
                dostepneSposobyDostawy = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.DostepneSposobyDostawy);
            }
        }
        private UstawieniaDokumentSnDoBiznesowa ustawienia;

        public UstawieniaDokumentSnDoBiznesowa Ustawienia
        {
            get { return ustawienia; }
            set
            {

                if (Equals(ustawienia, value))
                {
                    return;
                }
                ustawienia = value;
                // Announcing Zapisz as changed makes bindings re-read the command property, which
                // builds a fresh RelayCommand on every read.
                OnPropertyChanged(PropertyChangedEventArgsCache.Zapisz);
                OnPropertyChanged(PropertyChangedEventArgsCache.Ustawienia);
            }
        }

        private ObservableCollection<string> rodzajeGabarytow;
        public ObservableCollection<string> RodzajeGabarytow
        {
            get { return rodzajeGabarytow; }
            set
            {
                if (Equals(rodzajeGabarytow, value))
                {
                    return;
                }
                rodzajeGabarytow = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.RodzajeGabarytow);
            }
        }

        private ObservableCollection<string> rodzajeUbezpieczen;
        public ObservableCollection<string> RodzajeUbezpieczen
        {
            get { return rodzajeUbezpieczen; }
            set
            {
                if (Equals(rodzajeUbezpieczen, value))
                {
                    return;
                }
                rodzajeUbezpieczen = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.RodzajeUbezpieczen);
            }
        }

        private ObservableCollection<string> dostepneFormyPlatnosci;
        public ObservableCollection<string> DostepneFormyPlatnosci
        {
            get { return dostepneFormyPlatnosci; }
            set
            {
                if (Equals(dostepneFormyPlatnosci, value))
                {
                    return;
                }
                dostepneFormyPlatnosci = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.DostepneFormyPlatnosci);
            }
        }
        public ICommand Zapisz
        {
            get
            {
                // Each read creates a new RelayCommand that holds only the two delegates, so no
                // command state survives between reads.
                return new RelayCommand(ZapiszExecute, CanZapiszExecute);
            }
        }
        public bool CanZapiszExecute()
        {
            return true;
        }
        /// <summary>
        /// Saving happens before any window is closed, so if Zapisz throws, the exception leaves
        /// before the loop and the dialog stays open.
        /// </summary>
        public void ZapiszExecute()
        {
            Ustawienia.Zapisz();

            // Closes each open window whose DataContext is this exact instance, compared by
            // reference. This needs Application.Current, so it works only inside a running WPF
            // application on its UI thread.
            var col = Application.Current.Windows;
            for (var index = 0; index < col.Count; index++)
            {
                if (col[index].DataContext == this)
                {
                    col[index].Close();
                }
            }
        }


        public ICommand Anuluj
        {
            get
            {
                return new RelayCommand(AnulujExecute, CanAnulujExecute);
            }
        }
        public bool CanAnulujExecute()
        {
            return true;
        }
        /// <summary>
        /// Closes the same windows as ZapiszExecute but never calls Ustawienia.Zapisz.
        /// </summary>
        public void AnulujExecute()
        {
            var col = Application.Current.Windows;
            for (var index = 0; index < col.Count; index++)
            {
                if (col[index].DataContext == this)
                {
                    col[index].Close();
                }
            }
        }



        /// <summary>
        /// The field: target applies the attribute to the compiler-generated delegate field, so
        /// subscribers are excluded from binary serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)

        {
            // Reading the delegate once into a local means the null check and the invocation use
            // the same delegate, even if a subscriber is removed in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }


    }
}
