using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    /// <summary>
    /// Carrier status entry: a status code with its description and comment. All three are compared
    /// ordinally, so edits that only change case raise PropertyChanged.
    /// </summary>
    [System.SerializableAttribute()]
    public class StatusSchenker : INotifyPropertyChanged
    {
        private string statusField;

        private string opisField;

        private string komentarzField;

        public string Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                if (string.Equals(this.statusField, value, StringComparison.Ordinal)) return;
                this.statusField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Status)));
            }
        }

        public string Opis
        {
            get
            {
                return this.opisField;
            }
            set
            {
                if (string.Equals(this.opisField, value, StringComparison.Ordinal)) return;
                this.opisField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Opis)));
            }
        }

        /// <summary>
        /// The property name is lowercase and nameof reports "komentarz", so bindings and
        /// PropertyChanged listeners must use that exact casing. Serializers that map by member
        /// name use it by default too.
        /// </summary>
        public string komentarz
        {
            get
            {
                return this.komentarzField;
            }
            set
            {
                if (string.Equals(this.komentarzField, value, StringComparison.Ordinal)) return;
                this.komentarzField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(komentarz)));
            }
        }

        /// <summary>
        /// Subscribers are dropped on binary serialization.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Notifies listeners that a property value has changed.</summary>
        /// <param name="eventArgs">Event arguments that identify the property that changed.</param>
        /// <remarks>
        /// The <see cref="PropertyChanged" /> event is not raised if the property value does not change. A value is consider to have not changed if an assignment is made, but the values used in the comparison are determined equal.
        /// </remarks>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy guards against an unsubscribe between the check and the call.
            var onPropertyChanged = PropertyChanged;
            onPropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
