/*
 * A serializable, change-notifying WF-Mag contractor. It holds its id, short and full names, NIP,
 * e-mail and phone, a main address, the default delivery place as both an id and an object, and
 * the default contact. The constructor gives every instance an empty RekordAdresuWfMag, while the
 * delivery place and the contact stay null until they are set. MiejsceDostawy is a second name for
 * DomyslneMiejsceDostawy: it reads and writes the same field and is skipped by XML serialization,
 * so the value is written only once.
 */
namespace DorvaTor.WFMAG.MODEL.KONTRAHENT
{
    using System;
    using System.ComponentModel;
    using DorvaTor.WFMAG.MODEL.ADRESY;

    /// <summary>
    /// A WF-Mag contractor as read with a document or found by the contractor search.
    /// </summary>
    [Serializable]
    public class KontrahentWfMag : INotifyPropertyChanged
    {
        private int _id;
        private string _nazwa;
        private string _nazwaPelna;
        private string _nIP;
        private string _email;
        private string _telefon;
        private RekordAdresuWfMag _adres;
        private int _idDomyslneMiejsceDostawy;
        private MiejsceDostawyWfMag _domyslneMiejsceDostawy;
        private DaneKontaktoweWfMag _domyslnyKontakt;

        public KontrahentWfMag()
        {
            // Adres therefore starts non-null, and its fields can be read without a null check
            // unless a caller later assigns null.
            Adres = new RekordAdresuWfMag();
        }

        /// <summary>
        /// ID_KONTRAHENTA.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                // The int values are boxed and compared by value, so assigning the same id raises
                // no notification.
                if (Equals(_id, value)) return;
                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        public string Nazwa
        {
            get { return _nazwa; }
            set
            {
                if (Equals(_nazwa, value)) return;
                _nazwa = value;
                OnPropertyChanged(nameof(Nazwa));
            }
        }

        public string NazwaPelna
        {
            get { return _nazwaPelna; }
            set
            {
                if (Equals(_nazwaPelna, value)) return;
                _nazwaPelna = value;
                OnPropertyChanged(nameof(NazwaPelna));
            }
        }

        /// <summary>
        /// Kept as text exactly as given; nothing here checks its format.
        /// </summary>
        public string NIP
        {
            get { return _nIP; }
            set
            {
                if (Equals(_nIP, value)) return;
                _nIP = value;
                OnPropertyChanged(nameof(NIP));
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

        /// <summary>
        /// The contractor's main address.
        /// </summary>
        public RekordAdresuWfMag Adres
        {
            get { return _adres; }
            set
            {
                // RekordAdresuWfMag does not override Equals, so this compares references: a
                // different address object with the same content still replaces the old one and
                // notifies.
                if (Equals(_adres, value)) return;
                _adres = value;
                OnPropertyChanged(nameof(Adres));
            }
        }

        /// <summary>
        /// Id of the default delivery place (ID_MIEJSCA_DOSTAWY_DOM), 0 when none.
        /// </summary>
        public int IdDomyslneMiejsceDostawy
        {
            get { return _idDomyslneMiejsceDostawy; }
            set
            {
                // Nothing here keeps this id consistent with DomyslneMiejsceDostawy. For example,
                // setting the object leaves the id at 0 until it is set on its own.
                if (Equals(_idDomyslneMiejsceDostawy, value)) return;
                _idDomyslneMiejsceDostawy = value;
                OnPropertyChanged(nameof(IdDomyslneMiejsceDostawy));
            }
        }

        /// <summary>
        /// The default delivery place; null when the contractor has none.
        /// </summary>
        public MiejsceDostawyWfMag DomyslneMiejsceDostawy
        {
            get { return _domyslneMiejsceDostawy; }
            set
            {
                // A value set through MiejsceDostawy also ends up here, so the notification is
                // always raised under the name DomyslneMiejsceDostawy.
                if (Equals(_domyslneMiejsceDostawy, value)) return;
                _domyslneMiejsceDostawy = value;
                OnPropertyChanged(nameof(DomyslneMiejsceDostawy));
            }
        }

        public DaneKontaktoweWfMag DomyslnyKontakt
        {
            get { return _domyslnyKontakt; }
            set
            {
                if (Equals(_domyslnyKontakt, value)) return;
                _domyslnyKontakt = value;
                OnPropertyChanged(nameof(DomyslnyKontakt));
            }
        }

        /// <summary>
        /// The contractor's delivery place, the same as DomyslneMiejsceDostawy (the name some
        /// converters read it under).
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public MiejsceDostawyWfMag MiejsceDostawy
        {
            // Both accessors pass through to DomyslneMiejsceDostawy. Because of that, no change
            // notification is raised under the name MiejsceDostawy itself.
            get { return DomyslneMiejsceDostawy; }
            set { DomyslneMiejsceDostawy = value; }
        }

        /// <summary>
        /// Kept out of binary serialization, so subscribers are not saved with the contractor.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
