/*
 * Holds a message and a list of InformacjaOKolejnychKrokach items for display. It raises
 * PropertyChanged itself instead of using the settings base class. Each setter returns early when
 * the value is unchanged, so bindings are told only of real changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DorvaTor.Model.ADMINISTRACJA;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.View.ADMINISTRACJA.VIEWMODEL
{
    public class ListaKontrolnaViewModel : INotifyPropertyChanged
    {
        private string _wiadomosc;
        private ObservableCollection<InformacjaOKolejnychKrokach> _wyswietlonaLista;

        public ListaKontrolnaViewModel()
        {
            Inicjalizacja();
        }

        /// <summary>
        /// A null message is kept as given.
        /// </summary>
        public ListaKontrolnaViewModel(string wiadomosc, List<InformacjaOKolejnychKrokach> lista)
        {
            Inicjalizacja();

            Wiadomosc = wiadomosc;
            WyswietlonaLista = lista.ToObservableCollection();
        }

        /// <summary>
        /// Ensures the list is an empty collection rather than null, even when the parameterless
        /// constructor is used.
        /// </summary>
        private void Inicjalizacja()
        {
            WyswietlonaLista = new ObservableCollection<InformacjaOKolejnychKrokach>();
        }

        public string Wiadomosc
        {
            get { return _wiadomosc; }
            set
            {
                // Ordinal comparison means a change of letter case alone still counts as a new
                // value and raises the event.
                if (string.Equals(_wiadomosc, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _wiadomosc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wiadomosc)));
            }
        }

        public ObservableCollection<InformacjaOKolejnychKrokach> WyswietlonaLista
        {
            get { return _wyswietlonaLista; }
            set
            {
                // ObservableCollection compares by reference here, so a new collection holding the
                // same items still raises the event.
                if (Equals(_wyswietlonaLista, value))
                {
                    return;
                }

                _wyswietlonaLista = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietlonaLista)));
            }
        }

        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of binary serialization of this
        /// object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a handler removed after the null check
            // cannot lead to calling null.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
