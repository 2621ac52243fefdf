using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS;

#pragma warning disable 1591

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    /// <summary>
    /// Shipment reference: a number tagged with its TypReferencjiSchenker kind.
    /// </summary>
    [System.SerializableAttribute()]
    public class ReferencjaSchenker : INotifyPropertyChanged
    {
        private TypReferencjiSchenker typField;

        private string numerField;

        public TypReferencjiSchenker Typ
        {
            get
            {
                return this.typField;
            }
            set
            {
                if (this.typField == value) return;
                this.typField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Typ)));
            }
        }

        public string Numer
        {
            get
            {
                return this.numerField;
            }
            set
            {
                if (string.Equals(this.numerField,value,StringComparison.Ordinal)) return;
                this.numerField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Numer)));
            }
        }

        /// <summary>
        /// Values go through the setters, but no handler can be subscribed yet, so no event is
        /// raised. A null numer leaves Numer null, because the setter sees no change.
        /// </summary>
        public ReferencjaSchenker(TypReferencjiSchenker typ, string numer)
        {
            Typ = typ;
            Numer = numer;
        }

        /// <summary>
        /// The parameterless constructor lets XmlSerializer and similar serializers create the
        /// object before they fill Typ and Numer.
        /// </summary>
        public ReferencjaSchenker()
        {
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Notifies listeners that a property value has changed.</summary>
        /// <param name="eventArgs">Event arguments that identify the property that changed.</param>
        /// <remarks>
        /// The <see cref="PropertyChanged" /> event is not raised if the property value does not change. A value is consider to have not changed if an assignment is made, but the values used in the comparison are determined equal.
        /// </remarks>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var onPropertyChanged = PropertyChanged;
            onPropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
