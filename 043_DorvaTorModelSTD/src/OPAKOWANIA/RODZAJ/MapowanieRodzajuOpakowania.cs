/*
 * Links a dictionary value for packaging type to a RodzajPaczkiInterfejsuBase and notifies
 * bindings when either side is replaced. Both setters use the same sequence: skip if equal, store,
 * then raise PropertyChanged. The event field is kept out of binary serialization.
 */
using DorvaTor.ModelSTD.SLOWNIKI;
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ
{
    [Serializable]
    public class MapowanieRodzajuOpakowania : INotifyPropertyChanged
    {
        private WartoscSlownikaNazwa _rodzajOpakowania;
        public WartoscSlownikaNazwa RodzajOpakowania
        {
            get
            {
                return _rodzajOpakowania;
            }
            set
            {
                // Static object.Equals returns true for the same reference or for two nulls, and
                // otherwise defers to the stored value's Equals. Whether a distinct but equal
                // instance suppresses the event therefore depends on that type's override.
                if (Equals(_rodzajOpakowania, value))
                {
                    return;
                }
                _rodzajOpakowania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajOpakowania)));
            }
        }

        private RodzajPaczkiInterfejsuBase _rodzajPaczki;
        public RodzajPaczkiInterfejsuBase RodzajPaczki
        {
            get
            {
                return _rodzajPaczki;
            }
            set
            {
                if (Equals(_rodzajPaczki, value))
                {
                    return;
                }
                _rodzajPaczki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajPaczki)));
            }
        }

        #region INotifyPropertyChanged
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
        #endregion
    }
}
