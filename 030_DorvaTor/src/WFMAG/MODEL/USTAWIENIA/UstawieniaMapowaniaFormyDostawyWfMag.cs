/*
 * Keeps one serializable list of MapowanieFormyDostawyNaMetodeWfMag entries and raises
 * PropertyChanged when the whole list is replaced. The constructor starts it empty, so Mapowania
 * is not null unless a caller sets null, and adding or removing items raises no event.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.WFMAG.MODEL.USTAWIENIA
{
    [System.Serializable]
    public class UstawieniaMapowaniaFormyDostawyWfMag : INotifyPropertyChanged
    {
        private List<MapowanieFormyDostawyNaMetodeWfMag> _mapowania;

        public UstawieniaMapowaniaFormyDostawyWfMag()
        {
            Mapowania = new List<MapowanieFormyDostawyNaMetodeWfMag>();
        }

        public List<MapowanieFormyDostawyNaMetodeWfMag> Mapowania
        {
            get { return _mapowania; }
            set
            {
                // List does not override Equals, so this is a reference check: the same instance
                // or null over null is ignored, and any other list notifies even with identical
                // items.
                if (Equals(_mapowania, value))
                {
                    return;
                }

                _mapowania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Mapowania)));
            }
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
