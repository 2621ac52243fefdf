/*
 * Serializable, bindable holder of three Schenker values: the int LiczbaDokumentow and the
 * nullable strings Typ and NumerReferencyjny. Setters return early on an unchanged value and
 * otherwise raise PropertyChanged with the caller's property name, using the same local-copy and
 * non-serialized-event arrangement as AdrSchenker.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    [Serializable]
    public class DokumentyZwrotneSchenker : INotifyPropertyChanged
    {
        private int _liczbaDokumentow;
        private string? _typ;
        private string? _numerReferencyjny;

        public int LiczbaDokumentow
        {
            get { return _liczbaDokumentow; }
            set
            {
                // Plain int comparison; zero is the initial value, so assigning 0 to a new
                // instance raises nothing.
                if (_liczbaDokumentow == value)
                {
                    return;
                }
                _liczbaDokumentow = value;
                RaisePropertyChanged();
            }
        }
        public string? Typ
        {
            get { return _typ; }
            set
            {
                if (string.Equals(_typ, value))
                {
                    return;
                }
                _typ = value;
                RaisePropertyChanged();
            }
        }
        public string? NumerReferencyjny {
            get { return _numerReferencyjny; }
            set
            {
                if (string.Equals(_numerReferencyjny, value))
                {
                    return;
                }
                _numerReferencyjny = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Listeners are not serialized; after deserialization PropertyChanged is null until
        /// someone subscribes.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler? PropertyChanged;
        protected void RaisePropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
