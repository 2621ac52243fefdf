/*
 * Describes a party to a DPD shipment: an id, a display name, company name, first and last name,
 * e-mail, telephone and a nested AdresDPD. It follows the same change-notification pattern as
 * AdresDPD, where each setter stores a value and calls RaisePropertyChanged only when the value
 * differs from the current one. The whole object graph, address included, is marked serializable,
 * while event subscribers are not.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DPD
{
    using System;
    using System.ComponentModel;

    [Serializable]
    public class KontrahentDPD : INotifyPropertyChanged
    {
        private int idField;

        private string nazwaField;

        private string nazwaFirmyField;

        private string imieField;

        private string nazwiskoField;

        private string emailField;

        private string telefonField;

        private AdresDPD adresField;

        public KontrahentDPD()
        {
            // Going through the setter rather than the field means Adres is non-null right after
            // construction. The PropertyChanged event this raises reaches nobody, because no one
            // can have subscribed yet.
            this.Adres = new AdresDPD();
        }

        public int Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                if ((this.idField.Equals(value) != true))
                {
                    this.idField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }

        public string Nazwa
        {
            get
            {
                return this.nazwaField;
            }
            set
            {
                // Ordinal equality decides whether anything changed, so a case-only edit still
                // raises an event, while assigning the same text, or null over null, does not.
                // Every string property in this class uses this test.
                if ((string.Equals(this.nazwaField, value, System.StringComparison.Ordinal) != true))
                {
                    this.nazwaField = value;
                    this.RaisePropertyChanged("Nazwa");
                }
            }
        }

        public string NazwaFirmy
        {
            get
            {
                return this.nazwaFirmyField;
            }
            set
            {
                if ((string.Equals(this.nazwaFirmyField, value, System.StringComparison.Ordinal) != true))
                {
                    this.nazwaFirmyField = value;
                    this.RaisePropertyChanged("NazwaFirmy");
                }
            }
        }

        public string Imie
        {
            get
            {
                return this.imieField;
            }
            set
            {
                if ((string.Equals(this.imieField, value, System.StringComparison.Ordinal) != true))
                {
                    this.imieField = value;
                    this.RaisePropertyChanged("Imie");
                }
            }
        }

        public string Nazwisko
        {
            get
            {
                return this.nazwiskoField;
            }
            set
            {
                if ((string.Equals(this.nazwiskoField, value, System.StringComparison.Ordinal) != true))
                {
                    this.nazwiskoField = value;
                    this.RaisePropertyChanged("Nazwisko");
                }
            }
        }

        public string Email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                if ((string.Equals(this.emailField, value, System.StringComparison.Ordinal) != true))
                {
                    this.emailField = value;
                    this.RaisePropertyChanged("Email");
                }
            }
        }

        public string Telefon
        {
            get
            {
                return this.telefonField;
            }
            set
            {
                if ((string.Equals(this.telefonField, value, System.StringComparison.Ordinal) != true))
                {
                    this.telefonField = value;
                    this.RaisePropertyChanged("Telefon");
                }
            }
        }

        public AdresDPD Adres
        {
            get
            {
                return this.adresField;
            }
            set
            {
                // AdresDPD does not override Equals, so this is a reference check. Assigning a
                // different instance with identical values still raises "Adres". Edits made inside
                // the current address raise only that address's own PropertyChanged, not this
                // object's.
                if ((object.Equals(this.adresField, value) != true))
                {
                    this.adresField = value;
                    this.RaisePropertyChanged("Adres");
                }
            }
        }
        
        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of the serialized data. After
        /// deserialization the event starts with no handlers.
        /// </summary>
        [field: NonSerialized()]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            // Reading the event into a local before testing it guards against the last handler
            // unsubscribing between the check and the invocation.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
