/*
 * Holds a list's number and its full number text, and raises PropertyChanged for each only when
 * the value changes. ListaMagazynowa derives from it and adds the Id.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA
{
    [Serializable]
    public class ListaMagazynowaZapis : INotifyPropertyChanged
    {
        long _Numer;
        string _NumerPelny;

        public ListaMagazynowaZapis() { }

        public long Numer
        {
            get { return _Numer; }
            set
            {
                if (_Numer == value) return;
                _Numer = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Numer)));
            }
        }
        public string NumerPelny
        {
            get { return _NumerPelny; }
            set
            {
                // Ordinal comparison treats null and empty as different, so switching between them
                // raises the event; a change of letter case does too.
                if (string.Equals(_NumerPelny, value, StringComparison.Ordinal)) return;
                _NumerPelny = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(NumerPelny)));
            }
        }

        /// <summary>
        /// The event field is not serialized, so subscribers are neither saved nor restored with
        /// the data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);
    }
}
