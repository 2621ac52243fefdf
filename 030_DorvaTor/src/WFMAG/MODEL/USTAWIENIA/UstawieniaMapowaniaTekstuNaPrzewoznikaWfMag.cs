/*
 * Holds two serializable lists, SposobDostawy of AtrybutWfMagBase items and Mapowania of
 * MapowanieTekstuNaMetodeEnum entries, and raises PropertyChanged when either list reference is
 * replaced. Both start as empty lists from their field initializers, so a new instance exposes no
 * null, and changes to items inside a list are not reported.
 */
using DorvaTor.Model.COMON;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.WFMAG.MODEL.USTAWIENIA
{
    [System.Serializable]
    public class UstawieniaMapowaniaTekstuNaPrzewoznikaWfMag : INotifyPropertyChanged
    {
        private List<AtrybutWfMagBase> _sposobDostawy = new List<AtrybutWfMagBase>();
        private List<MapowanieTekstuNaMetodeEnum> _mapowania = new List<MapowanieTekstuNaMetodeEnum>();

        public List<AtrybutWfMagBase> SposobDostawy
        {
            get { return _sposobDostawy; }
            set
            {
                // Reference comparison for List: reassigning the current instance, or null over
                // null, is a no-op, while any other instance fires the event even with identical
                // contents.
                if (Equals(_sposobDostawy, value))
                {
                    return;
                }

                _sposobDostawy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SposobDostawy)));
            }
        }

        public List<MapowanieTekstuNaMetodeEnum> Mapowania
        {
            get { return _mapowania; }
            set
            {
                if (Equals(_mapowania, value))
                {
                    return;
                }

                _mapowania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Mapowania)));
            }
        }

        public UstawieniaMapowaniaTekstuNaPrzewoznikaWfMag()
        {
        }

        [field: System.NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
