/*
 * Holds the sender data for a UPS shipment as a bindable object. Each property setter compares the
 * new value with the stored one and returns early when they match; otherwise it stores the value
 * and raises PropertyChanged through OnPropertyChanged. The address is a nested AdresUps created
 * in the constructor, so Adres starts non-null. The class is serializable while its event field is
 * excluded, so saved copies carry the data but not the subscribers.
 */
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.UPS
{
    [System.Serializable]
    public class NadawcaUps : INotifyPropertyChanged
    {
        private string _numer;
        private string _email;
        private string _telefon;
        private string _nazwa;
        private string _nazwisko;
        private AdresUps _adres;

        public string Numer
        {
            get { return _numer; }
            set
            {
                // string.Equals accepts null on either side, so assigning null over null raises
                // nothing, while switching between null and an empty string counts as a change.
                if (string.Equals(_numer, value)) return;
                _numer = value;
                OnPropertyChanged(jq.Numer);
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

        public string Nazwa
        {
            get { return _nazwa; }
            set
            {
                if (string.Equals(_nazwa, value)) return;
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

        public AdresUps Adres
        {
            get { return _adres; }
            set
            {
                // Static Equals handles null on either side; for two different AdresUps instances
                // the outcome rests on the equality AdresUps defines, so replacing an address with
                // an equal one may raise no event.
                if (Equals(_adres, value)) return;
                _adres = value;
                OnPropertyChanged(jq.Adres);
            }
        }

        public NadawcaUps()
        {
            Adres = new AdresUps();
        }

        #region Property changed

        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, eventArgs);
        }

        #endregion
    }
}
