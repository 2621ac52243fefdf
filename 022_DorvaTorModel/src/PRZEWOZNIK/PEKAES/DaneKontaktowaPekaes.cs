/*
 * Holds three string values, OsKontaktowa, Email and Telefon, in a binary-serializable object that
 * raises PropertyChanged when a setter actually changes a value, so bound views can refresh. Each
 * setter compares the old and new value with ordinal equality, stores the new value, then notifies
 * through OnPropertyChanged.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.PEKAES
{
    [Serializable]
    public class DaneKontaktowaPekaes : INotifyPropertyChanged
    {
        private string f_OsKontaktowa;
        private string f_Email;
        private string f_Telefon;

        public string OsKontaktowa
        {
            get
            {
                return this.f_OsKontaktowa;
            }
            set
            {
                // Ordinal comparison is case-sensitive, so changing "abc" to "ABC" notifies. Going
                // from null to null does not notify, but going from null to an empty string does.
                if (string.Equals(this.f_OsKontaktowa, value, StringComparison.Ordinal))
                    return;
                this.f_OsKontaktowa = value;
                this.OnPropertyChanged(jq.OsKontaktowa);
            }
        }

        public string Email
        {
            get
            {
                return this.f_Email;
            }
            set
            {
                if (string.Equals(this.f_Email, value, StringComparison.Ordinal))
                    return;
                this.f_Email = value;
                this.OnPropertyChanged(jq.Email);
            }
        }

        public string Telefon
        {
            get
            {
                return this.f_Telefon;
            }
            set
            {
                if (string.Equals(this.f_Telefon, value, StringComparison.Ordinal))
                    return;
                this.f_Telefon = value;
                this.OnPropertyChanged(jq.Telefon);
            }
        }

        /// <summary>
        /// The attribute targets the event's backing field, so subscribers stay out of
        /// serialization and the event is null again on a deserialized copy.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged == null)
                return;
            propertyChanged(this, eventArgs);
        }
    }
}
