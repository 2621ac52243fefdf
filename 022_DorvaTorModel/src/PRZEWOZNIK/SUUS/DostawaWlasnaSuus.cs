/*
 * Holds an enum choice and a terminal number string, each with change notification that fires only
 * on a real change. The event field is excluded from serialization.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.SUUS
{
    [Serializable]
    public class DostawaWlasnaSuus : INotifyPropertyChanged
    {
        /// <summary>
        /// Typ starts at its enum's zero value and NumerTerminala starts as null.
        /// </summary>
        public DostawaWlasnaSuus()
        {
        }

        TypDostawyWlasnejSuus _typ;
        public TypDostawyWlasnejSuus Typ
        {
            get { return _typ; }
            set
            {
                // Compares enum values numerically, so reassigning the current Typ raises nothing.
                if (_typ != value)
                {
                    _typ = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Typ)));
                }
            }
        }

        String _numerTerminala;
        public String NumerTerminala
        {
            get { return _numerTerminala; }
            set
            {
                // Ordinal and case-sensitive, and null and "" are treated as different values.
                if (!string.Equals(_numerTerminala, value, StringComparison.Ordinal))
                {
                    _numerTerminala = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerTerminala)));
                }
            }
        }


        /// <summary>
        /// Subscribers are not serialized, and the event stays null on a deserialized copy until
        /// reattached.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
