/*
 * A serializable, change-notifying contact person of a contractor. It holds its own id and the
 * contractor's id, name, position, two e-mails, two phones and a default flag. Each setter stores
 * the value and raises PropertyChanged with the property's name only when the value changes. The
 * link to the contractor is only the number in IdKontrahenta; no contractor object is held.
 */
namespace DorvaTor.WFMAG.MODEL.KONTRAHENT
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// One contact person of a WF-Mag contractor (KONTAKT); the e-mail of the delivery address can be taken from these.
    /// </summary>
    [Serializable]
    public class OsobaKontaktowaWfMag : INotifyPropertyChanged
    {
        private int _id;
        private int _idKontrahenta;
        private string _imie;
        private string _nazwisko;
        private string _stanowisko;
        private string _email;
        private string _emailDw;
        private string _telefon;
        private string _telefonGsm;
        private bool _czyDomyslna;

        /// <summary>
        /// ID_KONTAKTU.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                if (Equals(_id, value)) return;
                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        /// <summary>
        /// Matches KontrahentWfMag.Id only by value, and nothing here checks that such a contractor
        /// exists.
        /// </summary>
        public int IdKontrahenta
        {
            get { return _idKontrahenta; }
            set
            {
                if (Equals(_idKontrahenta, value)) return;
                _idKontrahenta = value;
                OnPropertyChanged(nameof(IdKontrahenta));
            }
        }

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

        /// <summary>
        /// The position text is stored as given, with no trimming or change of case.
        /// </summary>
        public string Stanowisko
        {
            get { return _stanowisko; }
            set
            {
                if (Equals(_stanowisko, value)) return;
                _stanowisko = value;
                OnPropertyChanged(nameof(Stanowisko));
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
        /// Carbon-copy e-mail (E_MAIL_DW).
        /// </summary>
        public string EmailDw
        {
            get { return _emailDw; }
            set
            {
                // Kept separate from Email; nothing here combines the two addresses.
                if (Equals(_emailDw, value)) return;
                _emailDw = value;
                OnPropertyChanged(nameof(EmailDw));
            }
        }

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
        /// The contractor's default contact (DOMYSLNY).
        /// </summary>
        public bool CzyDomyslna
        {
            // Each contact holds its own flag, and nothing here ensures that only one contact of a
            // contractor is marked as the default.
            get { return _czyDomyslna; }
            set
            {
                if (Equals(_czyDomyslna, value)) return;
                _czyDomyslna = value;
                OnPropertyChanged(nameof(CzyDomyslna));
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
