/*
 * Holds one delivery address (street, house number, town, postal code and country code, plus an
 * integer id) as a serializable object that notifies listeners when a value changes. Every setter
 * compares the new value with the stored one. Only on a real change does it store the value and
 * call RaisePropertyChanged with the property's name, which fires PropertyChanged for any
 * subscribers, such as bound UI.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DPD
{
    using System;
    using System.ComponentModel;
    
    [Serializable]
    public class AdresDPD : INotifyPropertyChanged
    {
        private int idField;

        private string ulicaField;

        private string numerDomuField;

        private string miejscowoscField;

        private string kodPocztowyField;

        private string kodKrajuField;

        public AdresDPD()
        {
        }
        
        public int Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                // No event is raised when the same id is assigned again. The value before any
                // assignment is 0.
                if ((this.idField.Equals(value) != true))
                {
                    this.idField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }

        public string Ulica
        {
            get
            {
                return this.ulicaField;
            }
            set
            {
                // Ordinal comparison is exact and case-sensitive, so changing "abc" to "ABC"
                // raises an event, while assigning equal text, or null over null, raises nothing.
                // The other string setters in this class use the same test.
                if ((string.Equals(this.ulicaField, value, System.StringComparison.Ordinal) != true))
                {
                    this.ulicaField = value;
                    this.RaisePropertyChanged("Ulica");
                }
            }
        }

        public string NumerDomu
        {
            get
            {
                return this.numerDomuField;
            }
            set
            {
                if ((string.Equals(this.numerDomuField, value, System.StringComparison.Ordinal) != true))
                {
                    this.numerDomuField = value;
                    this.RaisePropertyChanged("NumerDomu");
                }
            }
        }

        public string Miejscowosc
        {
            get
            {
                return this.miejscowoscField;
            }
            set
            {
                if ((string.Equals(this.miejscowoscField, value, System.StringComparison.Ordinal) != true))
                {
                    this.miejscowoscField = value;
                    this.RaisePropertyChanged("Miejscowosc");
                }
            }
        }

        public string KodPocztowy
        {
            get
            {
                return this.kodPocztowyField;
            }
            set
            {
                if ((string.Equals(this.kodPocztowyField, value, System.StringComparison.Ordinal) != true))
                {
                    this.kodPocztowyField = value;
                    this.RaisePropertyChanged("KodPocztowy");
                }
            }
        }

        public string KodKraju
        {
            get
            {
                return this.kodKrajuField;
            }
            set
            {
                if ((string.Equals(this.kodKrajuField, value, System.StringComparison.Ordinal) != true))
                {
                    this.kodKrajuField = value;
                    this.RaisePropertyChanged("KodKraju");
                }
            }
        }

        /// <summary>
        /// The attribute targets the compiler-generated delegate field, so subscribers are left out
        /// of serialization and the event is null after deserialization until listeners subscribe
        /// again.
        /// </summary>
        [field: NonSerialized()]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate into a local first means a subscriber that removes itself on
            // another thread between the null check and the call cannot cause a
            // NullReferenceException.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
