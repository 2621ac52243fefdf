/*
 * Holds one serializable address record: an Int64 id, an Int32 type code and ten string fields.
 * Each field sits behind a property whose setter stores the value and raises PropertyChanged only
 * when it differs from the stored one. All setters pass through OnPropertyChanged with their own
 * property name, so a bound listener learns which member changed. GetPolaczoneAdresy reads the two
 * address lines and joins them into one string. The event is left out of serialization, so a copy
 * made by deserializing starts with no subscribers.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.SELLO.MODEL
{
    /// <summary>
    /// The attribute serializes every instance field, including the twelve data fields; only the
    /// event's delegate field is excluded (see the attribute on the event).
    /// </summary>
    [Serializable()]
    public class AdresSello : INotifyPropertyChanged
    {
        #region Fields

        private Int64 _id;
        private Int32 _typ;
        private String _nazwiskoImie;
        private String _firma;
        private String _nip;
        private String _telefon;
        private String _email;
        private String _adres1;
        private String _adres2;
        private String _kodPocztowy;
        private String _miasto;
        private String _panstwo;

        #endregion Fields

        public AdresSello() { }

        #region Properties

        public Int64 Id
        {
            get { return _id; }
            set
            {
                // The equality guard means assigning the current value changes nothing and raises
                // no event, which stops repeated notifications when a binding writes back the same
                // value.
                if (_id == value) return;
                _id = value;
                // The event name is a string literal and must match the property name exactly; a
                // rename that skips this literal leaves listeners watching a name that is never
                // raised.
                OnPropertyChanged(new PropertyChangedEventArgs("Id"));
            }
        }

        public Int32 Typ
        {
            get { return _typ; }
            set
            {
                if (_typ == value) return;
                _typ = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Typ"));
            }
        }

        public String NazwiskoImie
        {
            get { return _nazwiskoImie; }
            set
            {
                // The static String.Equals accepts nulls on either side: null to null counts as
                // equal and raises nothing, while null to an empty string counts as a change and
                // raises the event. The comparison is ordinal and case-sensitive.
                if (String.Equals(_nazwiskoImie, value)) return;
                _nazwiskoImie = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NazwiskoImie"));
            }
        }

        public String Firma
        {
            get { return _firma; }
            set
            {
                if (String.Equals(_firma, value)) return;
                _firma = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Firma"));
            }
        }

        public String NIP
        {
            get { return _nip; }
            set
            {
                if (String.Equals(_nip, value)) return;
                _nip = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NIP"));
            }
        }

        public String Telefon
        {
            get { return _telefon; }
            set
            {
                if (String.Equals(_telefon, value)) return;
                _telefon = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Telefon"));
            }
        }

        public String Email
        {
            get { return _email; }
            set
            {
                if (String.Equals(_email, value)) return;
                _email = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Email"));
            }
        }

        public String Adres1
        {
            get { return _adres1; }
            set
            {
                if (String.Equals(_adres1, value)) return;
                _adres1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Adres1"));
            }
        }

        public String Adres2
        {
            get { return _adres2; }
            set
            {
                if (String.Equals(_adres2, value)) return;
                _adres2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Adres2"));
            }
        }

        public String KodPocztowy
        {
            get { return _kodPocztowy; }
            set
            {
                if (String.Equals(_kodPocztowy, value)) return;
                _kodPocztowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs("KodPocztowy"));
            }
        }

        public String Miasto
        {
            get { return _miasto; }
            set
            {
                if (String.Equals(_miasto, value)) return;
                _miasto = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Miasto"));
            }
        }

        public String Panstwo
        {
            get { return _panstwo; }
            set
            {
                if (String.Equals(_panstwo, value)) return;
                _panstwo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Panstwo"));
            }
        }

        #endregion Properties

        /// <summary>
        /// Adres1 is always the base; Adres2 is appended after one space only when it holds a
        /// non-blank character. With "A" and "B" the result is "A B". With Adres2 null or "  " the
        /// result is "A". With Adres1 null and Adres2 "B" the result is " B", because concatenation
        /// treats null as empty.
        /// </summary>
        public String GetPolaczoneAdresy()
        {
            string _ret = Adres1;
            if (!String.IsNullOrWhiteSpace(Adres2)) _ret = _ret + " " + Adres2;
            return _ret;
        }


        #region INotifyPropertyChanged Members

        /// <summary>
        /// The field: target puts NonSerialized on the event's backing delegate field, so
        /// subscribers such as UI objects are not pulled into the serialized graph.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a subscriber removed on another thread
            // between the null check and the call cannot cause a null reference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        } 
        #endregion

    }

}
