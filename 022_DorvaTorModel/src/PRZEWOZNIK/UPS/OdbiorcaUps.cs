/*
 * Holds the recipient data for a UPS shipment with change notification. Setters skip values equal
 * to the stored ones and otherwise store them and raise PropertyChanged. The constructor creates
 * an empty AdresUps, and GetAdres builds a three-line text block from the name fields and that
 * address.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.UPS
{
    [Serializable]
    public class OdbiorcaUps : INotifyPropertyChanged
    {
        private string _nazwa;
        private string _nazwisko;
        private string _email;
        private string _telefon;
        private AdresUps _adres;

        public string Nazwa
        {
            get { return _nazwa; }
            set
            {
                if(string.Equals(_nazwa,value))return;
                _nazwa = value;
                OnPropertyChanged(jq.Nazwa);
            }
        }
        public string Nazwisko
        {
            get { return _nazwisko; }
            set
            {
                if (string.Equals(_nazwisko, value)) return;
                _nazwisko = value;
                OnPropertyChanged(jq.Nazwisko);
            }
        }

        public string Email
        {
            get { return _email; }
            set
            {
                if (string.Equals(_email, value)) return;
                _email = value;
                OnPropertyChanged(jq.Email);
            }
        }

        public string Telefon
        {
            get { return _telefon; }
            set
            {
                if (string.Equals(_telefon, value)) return;
                _telefon = value;
                OnPropertyChanged(jq.Telefon);
            }
        }

        public AdresUps Adres
        {
            get { return _adres; }
            set
            {
                if (Equals(_adres, value)) return;
                _adres = value;
                OnPropertyChanged(jq.Adres);
            }
        }

        public OdbiorcaUps()
        {
            Adres = new AdresUps();
        }

        /// <summary>
        /// Joins Nazwa and Nazwisko, then KodKraju, KodPocztowy and Miasto, then Linia1 to Linia3,
        /// with each group on its own line separated by Environment.NewLine. Null parts concatenate
        /// as empty text, so with only Linia1 set the last line ends in two spaces. Adres is
        /// dereferenced directly and must not be null.
        /// </summary>
        public string GetAdres()
        {
            return  Nazwa + " " + Nazwisko + Environment.NewLine +
                    Adres.KodKraju + " " + Adres.KodPocztowy+" "+Adres.Miasto + Environment.NewLine +
                    Adres.Linia1 + " "+ Adres.Linia2+" "+Adres.Linia3;
        }

        #region Property changed

        /// <summary>
        /// Excluded from serialization so that listeners are not written out with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, eventArgs);
        }

        #endregion
    }
}
