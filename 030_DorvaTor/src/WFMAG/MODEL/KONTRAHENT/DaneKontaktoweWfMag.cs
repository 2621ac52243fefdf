/*
 * A serializable, change-notifying holder for the first name, last name, e-mail and two phone
 * numbers of a contractor's contact. KontrahentWfMag keeps one of these as DomyslnyKontakt. Each
 * setter compares old and new with Equals and raises PropertyChanged only on a change.
 */
namespace DorvaTor.WFMAG.MODEL.KONTRAHENT
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// The contact (KONTAKT) read with a WF-Mag document for its contractor.
    /// </summary>
    [Serializable]
    public class DaneKontaktoweWfMag : INotifyPropertyChanged
    {
        private string _imie;
        private string _nazwisko;
        private string _email;
        private string _telefon;
        private string _telefonGsm;

        public string Imie
        {
            get { return _imie; }
            set
            {
                if (Equals(_imie, value)) return;
                _imie = value;
                OnPropertyChanged(nameof(Imie));
            }
        }

        public string Nazwisko
        {
            get { return _nazwisko; }
            set
            {
                if (Equals(_nazwisko, value)) return;
                _nazwisko = value;
                OnPropertyChanged(nameof(Nazwisko));
            }
        }

        public string Email
        {
            get { return _email; }
            set
            {
                if (Equals(_email, value)) return;
                _email = value;
                OnPropertyChanged(nameof(Email));
            }
        }

        /// <summary>
        /// The landline number is kept apart from TelefonGsm; nothing here picks one over the other
        /// or falls back between them.
        /// </summary>
        public string Telefon
        {
            get { return _telefon; }
            set
            {
                if (Equals(_telefon, value)) return;
                _telefon = value;
                OnPropertyChanged(nameof(Telefon));
            }
        }

        public string TelefonGsm
        {
            get { return _telefonGsm; }
            set
            {
                if (Equals(_telefonGsm, value)) return;
                _telefonGsm = value;
                OnPropertyChanged(nameof(TelefonGsm));
            }
        }

        /// <summary>
        /// Kept out of binary serialization, so listeners are not saved with the contact.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
