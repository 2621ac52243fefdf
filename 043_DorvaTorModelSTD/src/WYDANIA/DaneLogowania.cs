/*
 * Holds one login record (numeric id, user id, key string, device identifier and login time) as a
 * serializable object that tells listeners when a property changes. Each setter compares the new
 * value with the stored one. Only when they differ does it store the value and call
 * OnPropertyChanged with an argument object taken from ArgumentyZmian, so assigning the same value
 * twice raises at most one event. The event's backing field is excluded from serialization, so a
 * serialized copy carries the data but none of the subscribers.
 */
using System;
using System.Linq.Expressions;

namespace DorvaTor.ModelSTD.WYDANIA
{
    [Serializable]
    public class DaneLogowania : System.ComponentModel.INotifyPropertyChanged
    {
        private long _id;
        private int _idUzytkownika;
        private string _klucz;
        private string _identyfikatorUrzadzenia;
        private System.DateTime _dataZalogowania;

        public long Id
        {
            get
            {
                return this._id;
            }
            set
            {
                if ((this._id != value))
                {
                    this._id = value;
                    this.OnPropertyChanged(ArgumentyZmian.Id);
                }
            }
        }

        public int IdUzytkownika
        {
            get
            {
                return this._idUzytkownika;
            }
            set
            {
                if ((this._idUzytkownika != value))
                {
                    this._idUzytkownika = value;
                    this.OnPropertyChanged(ArgumentyZmian.IdUzytkownika);
                }
            }
        }

        public string Klucz
        {
            get
            {
                return this._klucz;
            }
            set
            {
                // Ordinal comparison is case-sensitive and ignores culture: changing "abc" to
                // "ABC" raises the event, null to null does not, and null to an empty string does.
                if (((string.Equals(this._klucz, value, System.StringComparison.Ordinal) == false)))
                {
                    this._klucz = value;
                    this.OnPropertyChanged(ArgumentyZmian.Klucz);
                }
            }
        }

        public string IdentyfikatorUrzadzenia
        {
            get
            {
                return this._identyfikatorUrzadzenia;
            }
            set
            {
                if (((string.Equals(this._identyfikatorUrzadzenia, value, System.StringComparison.Ordinal) == false)))
                {
                    this._identyfikatorUrzadzenia = value;
                    this.OnPropertyChanged(ArgumentyZmian.IdentyfikatorUrzadzenia);
                }
            }
        }

        public System.DateTime DataZalogowania
        {
            get
            {
                return this._dataZalogowania;
            }
            set
            {
                // DateTime.Equals compares ticks only, so a value that differs just in
                // DateTimeKind counts as unchanged and raises no event.
                if ((this._dataZalogowania.Equals(value) == false))
                {
                    this._dataZalogowania = value;
                    this.OnPropertyChanged(ArgumentyZmian.DataZalogowania);
                }
            }
        }

        /// <summary>
        /// The field: target puts NonSerialized on the delegate field the compiler generates for
        /// the event; without it, serializing this object would also try to serialize every
        /// subscriber.
        /// </summary>
        [field: System.NonSerialized()]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // The delegate is copied to a local first, so a subscriber removed on another thread
            // between the null check and the call cannot make the call hit null.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
