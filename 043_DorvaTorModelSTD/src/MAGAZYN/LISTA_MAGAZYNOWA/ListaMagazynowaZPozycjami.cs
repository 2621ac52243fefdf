/*
 * Pairs a ListaMagazynowa header with its list of PozycjaKompletacji and raises PropertyChanged
 * when either reference is replaced.
 */
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA
{
    [Serializable]
    public class ListaMagazynowaZPozycjami : System.ComponentModel.INotifyPropertyChanged
    {
        ListaMagazynowa _Lista;
        List<PozycjaKompletacji> _Pozycje;

        public ListaMagazynowaZPozycjami() { }

        public ListaMagazynowa Lista
        {
            get { return _Lista; }
            set
            {
                // Assigning the same instance again does nothing. Edits inside Lista fire its own
                // events, not this class's.
                if (object.Equals(_Lista, value)) return;
                _Lista = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Lista)));
            }
        }
        public List<PozycjaKompletacji> Pozycje
        {
            get { return _Pozycje; }
            set
            {
                // List does not override Equals, so this is a reference check: adding or changing
                // items in the current list raises nothing, and only assigning a different list
                // does.
                if (object.Equals(_Pozycje, value)) return;
                _Pozycje = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Pozycje)));
            }
        }

        /// <summary>
        /// Handlers stay out of serialized copies, so a deserialized object starts with no
        /// subscribers.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);
    }
}
