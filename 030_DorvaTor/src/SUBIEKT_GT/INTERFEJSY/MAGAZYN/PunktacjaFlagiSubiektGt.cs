using System;
using System.ComponentModel;
using DorvaTor.SUBIEKT_GT.MODEL.FLAGI;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY.MAGAZYN
{
    /// <summary>
    /// Point score assigned to one flag. The event field is not serialized, so subscribers stay out
    /// of serialized copies.
    /// </summary>
    [Serializable]
    public class PunktacjaFlagiSubiektGt : INotifyPropertyChanged
    {
        private FlagaSubiektGt _flaga;
        private int _punkty;

        public PunktacjaFlagiSubiektGt()
        {
        }

        public FlagaSubiektGt Flaga
        {
            get => _flaga;
            set
            {
                if (Equals(_flaga, value)) return;
                _flaga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Flaga)));
            }
        }

        public int Punkty
        {
            get => _punkty;
            set
            {
                if (_punkty == value) return;
                _punkty = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Punkty)));
            }
        }

        #region INotifyPropertyChanged

        /// <inheritdoc />
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Enables a notification event on a property’s setter.</summary>
        /// <param name="eventArgs">A class, set up with the property, that passes event data to a component bound to a data source.</param>   
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copied to a local so a concurrent unsubscribe cannot null it between the check and
            // the call.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
