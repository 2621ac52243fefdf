/*
 * A serializable holder for one list of MapowanieTekstuNaMetodeEnum items that raises
 * PropertyChanged when the list reference is replaced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using INotifyPropertyChanged = System.ComponentModel.INotifyPropertyChanged;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    [Serializable]
    public class SterowanieSposobemDostawy : System.ComponentModel.INotifyPropertyChanged
    {
        private List<MapowanieTekstuNaMetodeEnum> _mapowania;

        /// <summary>
        /// Starts with an empty list, so Mapowania is not null on a new instance.
        /// </summary>
        public SterowanieSposobemDostawy()
        {
            Mapowania = new List<MapowanieTekstuNaMetodeEnum>();
        }

        public List<MapowanieTekstuNaMetodeEnum> Mapowania
        {
            get { return _mapowania; }
            set
            {
                // Reference comparison: editing the list in place raises no event.
                if (Equals(_mapowania, value))
                    return;
                _mapowania = value;
                OnPropertyChanged(ParametrPropertyChanged.Mapowania);
            }
        }

        /// <summary>
        /// Subscribers stay out of serialized data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
