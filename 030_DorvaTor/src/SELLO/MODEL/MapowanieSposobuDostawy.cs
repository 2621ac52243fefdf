/*
 * Defines two change-notifying records, each pairing a deliverer string and a delivery-method
 * string with an export method. One holds a MetodaEksportu value; the other holds a
 * MetodaEksportuEnum value and is marked serializable. Both use the same setter pattern: compare
 * against the backing field and return on equality, otherwise store the value and pass the
 * matching Names member to OnPropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.SELLO.MODEL
{
    public class MapowanieSposobuDostawy : INotifyPropertyChanged
    {
        private string dostawca;
        private string sposobDostawy;
        private MetodaEksportu metoda;

        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Assigns through the setters, so any notifications fire before a caller could subscribe.
        /// </summary>
        public MapowanieSposobuDostawy(
            string dostawca,
            string sposob, 
            MetodaEksportu metoda)
        {
            this.Dostawca = dostawca;
            this.SposobDostawy = sposob;
            this.Metoda = metoda;
        }

        public string Dostawca
        {
            get => dostawca;
            set
            {
                // Ordinal, null-safe comparison: two nulls match, while null versus empty text
                // counts as a change.
                if (string.Equals(dostawca, value))
                    return;
                dostawca = value;
                this.OnPropertyChanged(Names.Dostawca);
            }
        }

        public string SposobDostawy
        {
            get => sposobDostawy;
            set
            {
                if (string.Equals(sposobDostawy, value))
                    return;
                sposobDostawy = value;
                this.OnPropertyChanged(Names.SposobDostawy);
            }
        }

        public MetodaEksportu Metoda
        {
            get => metoda;
            set
            {
                // The static Equals returns true for two nulls or the same reference and otherwise
                // defers to MetodaEksportu's own Equals, so what counts as unchanged is whatever
                // that type defines.
                if (Equals(metoda, value))
                    return;
                metoda = value;
                this.OnPropertyChanged(Names.Metoda);
            }
        }


        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) =>
            PropertyChanged?.Invoke(this, eventArgs);
    }
    
    [Serializable]
    public class MapowanieSposobuDostawyEnum : INotifyPropertyChanged
    {
        private string _dostawca;
        private string _sposobDostawy;
        private ModelSTD.COMMON.ENUMS.MetodaEksportuEnum _metoda;

        /// <summary>
        /// Because the class is Serializable, this attribute stops the subscribers held by the
        /// event's delegate from being written out along with the mapping's fields.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Leaves both strings null and sets Metoda to Reczny through the setter.
        /// </summary>
        public MapowanieSposobuDostawyEnum()
        {
           this.Metoda = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Reczny;
        }
        
        public MapowanieSposobuDostawyEnum(
            string dostawaca,
            string sposob, 
            ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda)
        {
            this.Dostawca = dostawaca;
            this.SposobDostawy = sposob;
            this.Metoda = metoda;
        }

        public string Dostawca
        {
            get => _dostawca;
            set
            {
                if (string.Equals(_dostawca, value))
                    return;
                _dostawca = value;
                this.OnPropertyChanged(Names.Dostawca);
            }
        }

        public string SposobDostawy
        {
            get => _sposobDostawy;
            set
            {
                if (string.Equals(_sposobDostawy, value))
                    return;
                _sposobDostawy = value;
                this.OnPropertyChanged(Names.SposobDostawy);
            }
        }

        public ModelSTD.COMMON.ENUMS.MetodaEksportuEnum Metoda
        {
            get => _metoda;
            set
            {
                // Both enum values are boxed and compared by underlying value, so reassigning the
                // same member raises nothing.
                if (Equals(_metoda, value))
                    return;
                _metoda = value;
                this.OnPropertyChanged(Names.Metoda);
            }
        }


        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) =>
            PropertyChanged?.Invoke(this, eventArgs);
    }
}
