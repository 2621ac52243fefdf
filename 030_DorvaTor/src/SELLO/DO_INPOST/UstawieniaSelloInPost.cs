/*
 * Holds the settings of the Sello-to-InPost export as one object, read from and written to a fixed
 * file name in the settings location. Odczytaj is how an instance is obtained: it returns the
 * stored object or, when the read gives null, a new one with type defaults (false, 0, null, enum
 * value 0). Each property raises PropertyChanged only when its value really changes, so a bound
 * settings window refreshes as it is edited. Zapisz then writes the whole object back under the
 * same name, and the event's handlers are kept out of serialization.
 */
namespace DorvaTor.SELLO.DO_INPOST
{
    using System;
    using System.ComponentModel;
    using DorvaTor.Model.COMON;
    using DorvaTor.ModelSTD.COMMON.ENUMS;

    /// <summary>
    /// Settings of the Sello to InPost export, kept in their own file.
    /// </summary>
    [Serializable]
    public class UstawieniaSelloInPost : INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by Zapisz and Odczytaj. Changing it points both at a different file, and settings
        /// saved under the old name are no longer read.
        /// </summary>
        private const string NAZWA_PLIKU = "ustawienia_sello_in_post.xml";

        /// <summary>
        /// Backing fields, one per property, and a property's setter is the only code here that
        /// writes its field. The class carries [Serializable], so a formatter-based serializer
        /// would store and restore these fields directly, bypassing the setters and raising no
        /// events while reading.
        /// </summary>
        private bool _danePodpaczekZDefinicji;
        private bool _dodajNickDoOpisuZawartosci;
        private bool _dodajNumerAukcjiDoOpisuZawartosci;
        private bool _dodajNumerPaczkiDoNumeruZewnetrznego;
        private bool _dodajNumerPaczkiDoOpisuZawartosci;
        private bool _dodajNumerParagonuDoOpisuZawartosci;
        private bool _dodajSymboleTowarowDoOpisu;
        private bool _dodajSymboleTowarowDoOpisuZawartosci;
        private bool _dodajTytulAukcjiDoOpisuZawartosc;
        private int _domyslnaDlugosc;
        private decimal _domyslnaKwotaUbezpieczenia;
        private int _domyslnaSzerokosc;
        private decimal _domyslnaWagaPaczki;
        private string _domyslnaWaluta;
        private int _domyslnaWysokosc;
        private bool _domyslneUbezpieczenie;
        private bool _domyslnyNiestandard;
        private global::DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS.RodzajPaczkiInPost _domyslnyRodzajPaczki;
        private global::DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.SerwisInPost _domyslnySerwis;
        private global::DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS.FormatEtykietyInPost _formatEtykiety;
        private string _mpk;
        private string _numerRachunkuBankowego;
        private bool _opisZawartosciZOpisuDlaModulu;
        private bool _pobierajWageZSello;
        private string _stalyOpisZawartosci;
        private bool _ubezpieczenieZSello;
        private bool _ubezpieczenieZWartosciDokumentuSello;
        private bool _wagaWpisywanaPrzezOperatora;
        private decimal _wartoscOdKtorejUbezpieczaneBedaPrzesylkiNiepobraniowe;
        private bool _wstawiajDomyslnaWage;
        private bool _wstawiajDomyslneWymiary;
        private bool _wymiaryPobieranezSello;
        private bool _wymiaryWpisywanePrzezOperatora;
        private bool _zaznaczDoreczenieWSobote;
        private bool _zaznaczSerwisEmail;
        private bool _zaznaczSerwisEmailValrelioJestEmail;
        private bool _zaznaczSerwisSMS;
        private bool _zaznaczSerwisSMSValrelioJestTelefon;
        private bool _zaznaczZwrotDokumentow;
        private bool _zwiekszajUbezpieczenieDoWartosciPobrania;

        /// <summary>
        /// Each property follows this pattern: compare with object.Equals(object, object), return
        /// early if equal, otherwise store the value and raise. Because of the early return,
        /// assigning the current value again, as a two-way binding may do, sends no notification.
        /// </summary>
        public bool DanePodpaczekZDefinicji
        {
            get { return _danePodpaczekZDefinicji; }
            set
            {
                // Equals boxes both bools and compares their values, so only a real switch between
                // true and false gets past this line.
                if (Equals(_danePodpaczekZDefinicji, value)) return;
                _danePodpaczekZDefinicji = value;
                OnPropertyChanged(nameof(DanePodpaczekZDefinicji));
            }
        }

        public bool DodajNickDoOpisuZawartosci
        {
            get { return _dodajNickDoOpisuZawartosci; }
            set
            {
                if (Equals(_dodajNickDoOpisuZawartosci, value)) return;
                _dodajNickDoOpisuZawartosci = value;
                OnPropertyChanged(nameof(DodajNickDoOpisuZawartosci));
            }
        }

        public bool DodajNumerAukcjiDoOpisuZawartosci
        {
            get { return _dodajNumerAukcjiDoOpisuZawartosci; }
            set
            {
                if (Equals(_dodajNumerAukcjiDoOpisuZawartosci, value)) return;
                _dodajNumerAukcjiDoOpisuZawartosci = value;
                OnPropertyChanged(nameof(DodajNumerAukcjiDoOpisuZawartosci));
            }
        }

        public bool DodajNumerPaczkiDoNumeruZewnetrznego
        {
            get { return _dodajNumerPaczkiDoNumeruZewnetrznego; }
            set
            {
                if (Equals(_dodajNumerPaczkiDoNumeruZewnetrznego, value)) return;
                _dodajNumerPaczkiDoNumeruZewnetrznego = value;
                OnPropertyChanged(nameof(DodajNumerPaczkiDoNumeruZewnetrznego));
            }
        }

        public bool DodajNumerPaczkiDoOpisuZawartosci
        {
            get { return _dodajNumerPaczkiDoOpisuZawartosci; }
            set
            {
                if (Equals(_dodajNumerPaczkiDoOpisuZawartosci, value)) return;
                _dodajNumerPaczkiDoOpisuZawartosci = value;
                OnPropertyChanged(nameof(DodajNumerPaczkiDoOpisuZawartosci));
            }
        }

        public bool DodajNumerParagonuDoOpisuZawartosci
        {
            get { return _dodajNumerParagonuDoOpisuZawartosci; }
            set
            {
                if (Equals(_dodajNumerParagonuDoOpisuZawartosci, value)) return;
                _dodajNumerParagonuDoOpisuZawartosci = value;
                OnPropertyChanged(nameof(DodajNumerParagonuDoOpisuZawartosci));
            }
        }

        public bool DodajSymboleTowarowDoOpisu
        {
            get { return _dodajSymboleTowarowDoOpisu; }
            set
            {
                if (Equals(_dodajSymboleTowarowDoOpisu, value)) return;
                _dodajSymboleTowarowDoOpisu = value;
                OnPropertyChanged(nameof(DodajSymboleTowarowDoOpisu));
            }
        }

        public bool DodajSymboleTowarowDoOpisuZawartosci
        {
            get { return _dodajSymboleTowarowDoOpisuZawartosci; }
            set
            {
                if (Equals(_dodajSymboleTowarowDoOpisuZawartosci, value)) return;
                _dodajSymboleTowarowDoOpisuZawartosci = value;
                OnPropertyChanged(nameof(DodajSymboleTowarowDoOpisuZawartosci));
            }
        }

        public bool DodajTytulAukcjiDoOpisuZawartosc
        {
            get { return _dodajTytulAukcjiDoOpisuZawartosc; }
            set
            {
                if (Equals(_dodajTytulAukcjiDoOpisuZawartosc, value)) return;
                _dodajTytulAukcjiDoOpisuZawartosc = value;
                OnPropertyChanged(nameof(DodajTytulAukcjiDoOpisuZawartosc));
            }
        }

        /// <summary>
        /// For ints the check is plain value equality. Setting 30 when the field already holds 30
        /// does nothing, while going from 30 to 31 raises DomyslnaDlugosc. No range is enforced, so
        /// 0 and negative numbers are stored as given.
        /// </summary>
        public int DomyslnaDlugosc
        {
            get { return _domyslnaDlugosc; }
            set
            {
                if (Equals(_domyslnaDlugosc, value)) return;
                _domyslnaDlugosc = value;
                OnPropertyChanged(nameof(DomyslnaDlugosc));
            }
        }

        /// <summary>
        /// Decimal equality ignores scale. With 10.0 stored, assigning 10.00 compares equal, so the
        /// setter returns and the field keeps 10.0 with its single decimal place; the stored scale
        /// changes only when the value itself differs.
        /// </summary>
        public decimal DomyslnaKwotaUbezpieczenia
        {
            get { return _domyslnaKwotaUbezpieczenia; }
            set
            {
                if (Equals(_domyslnaKwotaUbezpieczenia, value)) return;
                _domyslnaKwotaUbezpieczenia = value;
                OnPropertyChanged(nameof(DomyslnaKwotaUbezpieczenia));
            }
        }

        public int DomyslnaSzerokosc
        {
            get { return _domyslnaSzerokosc; }
            set
            {
                if (Equals(_domyslnaSzerokosc, value)) return;
                _domyslnaSzerokosc = value;
                OnPropertyChanged(nameof(DomyslnaSzerokosc));
            }
        }

        public decimal DomyslnaWagaPaczki
        {
            get { return _domyslnaWagaPaczki; }
            set
            {
                if (Equals(_domyslnaWagaPaczki, value)) return;
                _domyslnaWagaPaczki = value;
                OnPropertyChanged(nameof(DomyslnaWagaPaczki));
            }
        }

        /// <summary>
        /// Strings compare by content, and null equals only null. Assigning "PLN" over "PLN" is
        /// skipped, while going from null to "" counts as a change and raises.
        /// </summary>
        public string DomyslnaWaluta
        {
            get { return _domyslnaWaluta; }
            set
            {
                if (Equals(_domyslnaWaluta, value)) return;
                _domyslnaWaluta = value;
                OnPropertyChanged(nameof(DomyslnaWaluta));
            }
        }

        public int DomyslnaWysokosc
        {
            get { return _domyslnaWysokosc; }
            set
            {
                if (Equals(_domyslnaWysokosc, value)) return;
                _domyslnaWysokosc = value;
                OnPropertyChanged(nameof(DomyslnaWysokosc));
            }
        }

        public bool DomyslneUbezpieczenie
        {
            get { return _domyslneUbezpieczenie; }
            set
            {
                if (Equals(_domyslneUbezpieczenie, value)) return;
                _domyslneUbezpieczenie = value;
                OnPropertyChanged(nameof(DomyslneUbezpieczenie));
            }
        }

        public bool DomyslnyNiestandard
        {
            get { return _domyslnyNiestandard; }
            set
            {
                if (Equals(_domyslnyNiestandard, value)) return;
                _domyslnyNiestandard = value;
                OnPropertyChanged(nameof(DomyslnyNiestandard));
            }
        }

        /// <summary>
        /// Enum values compare by their underlying number. Setting a member equal to the stored
        /// one, including value 0 that a freshly created object holds, raises nothing.
        /// </summary>
        public global::DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS.RodzajPaczkiInPost DomyslnyRodzajPaczki
        {
            get { return _domyslnyRodzajPaczki; }
            set
            {
                if (Equals(_domyslnyRodzajPaczki, value)) return;
                _domyslnyRodzajPaczki = value;
                OnPropertyChanged(nameof(DomyslnyRodzajPaczki));
            }
        }

        /// <summary>
        /// object.Equals here defers to SerwisInPost's own Equals method, so whether two different
        /// objects with the same content count as equal depends on that type.
        /// </summary>
        public global::DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.SerwisInPost DomyslnySerwis
        {
            get { return _domyslnySerwis; }
            set
            {
                if (Equals(_domyslnySerwis, value)) return;
                _domyslnySerwis = value;
                OnPropertyChanged(nameof(DomyslnySerwis));
            }
        }

        /// <summary>
        /// Same pattern as above; a new object created by Odczytaj's fallback starts with
        /// FormatEtykiety at enum value 0.
        /// </summary>
        public global::DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS.FormatEtykietyInPost FormatEtykiety
        {
            get { return _formatEtykiety; }
            set
            {
                if (Equals(_formatEtykiety, value)) return;
                _formatEtykiety = value;
                OnPropertyChanged(nameof(FormatEtykiety));
            }
        }

        /// <summary>
        /// Like the other strings, this starts as null in a new object and is stored as given, with
        /// no trimming and no length check.
        /// </summary>
        public string Mpk
        {
            get { return _mpk; }
            set
            {
                if (Equals(_mpk, value)) return;
                _mpk = value;
                OnPropertyChanged(nameof(Mpk));
            }
        }

        /// <summary>
        /// The account number is kept as text, and this setter does no format check on it.
        /// </summary>
        public string NumerRachunkuBankowego
        {
            get { return _numerRachunkuBankowego; }
            set
            {
                if (Equals(_numerRachunkuBankowego, value)) return;
                _numerRachunkuBankowego = value;
                OnPropertyChanged(nameof(NumerRachunkuBankowego));
            }
        }

        public bool OpisZawartosciZOpisuDlaModulu
        {
            get { return _opisZawartosciZOpisuDlaModulu; }
            set
            {
                if (Equals(_opisZawartosciZOpisuDlaModulu, value)) return;
                _opisZawartosciZOpisuDlaModulu = value;
                OnPropertyChanged(nameof(OpisZawartosciZOpisuDlaModulu));
            }
        }

        public bool PobierajWageZSello
        {
            get { return _pobierajWageZSello; }
            set
            {
                if (Equals(_pobierajWageZSello, value)) return;
                _pobierajWageZSello = value;
                OnPropertyChanged(nameof(PobierajWageZSello));
            }
        }

        public string StalyOpisZawartosci
        {
            get { return _stalyOpisZawartosci; }
            set
            {
                if (Equals(_stalyOpisZawartosci, value)) return;
                _stalyOpisZawartosci = value;
                OnPropertyChanged(nameof(StalyOpisZawartosci));
            }
        }

        public bool UbezpieczenieZSello
        {
            get { return _ubezpieczenieZSello; }
            set
            {
                if (Equals(_ubezpieczenieZSello, value)) return;
                _ubezpieczenieZSello = value;
                OnPropertyChanged(nameof(UbezpieczenieZSello));
            }
        }

        public bool UbezpieczenieZWartosciDokumentuSello
        {
            get { return _ubezpieczenieZWartosciDokumentuSello; }
            set
            {
                if (Equals(_ubezpieczenieZWartosciDokumentuSello, value)) return;
                _ubezpieczenieZWartosciDokumentuSello = value;
                OnPropertyChanged(nameof(UbezpieczenieZWartosciDokumentuSello));
            }
        }

        public bool WagaWpisywanaPrzezOperatora
        {
            get { return _wagaWpisywanaPrzezOperatora; }
            set
            {
                if (Equals(_wagaWpisywanaPrzezOperatora, value)) return;
                _wagaWpisywanaPrzezOperatora = value;
                OnPropertyChanged(nameof(WagaWpisywanaPrzezOperatora));
            }
        }

        /// <summary>
        /// A decimal threshold. As with the other decimals, 0 is the starting value of a new
        /// object, and no lower or upper bound is checked.
        /// </summary>
        public decimal WartoscOdKtorejUbezpieczaneBedaPrzesylkiNiepobraniowe
        {
            get { return _wartoscOdKtorejUbezpieczaneBedaPrzesylkiNiepobraniowe; }
            set
            {
                if (Equals(_wartoscOdKtorejUbezpieczaneBedaPrzesylkiNiepobraniowe, value)) return;
                _wartoscOdKtorejUbezpieczaneBedaPrzesylkiNiepobraniowe = value;
                OnPropertyChanged(nameof(WartoscOdKtorejUbezpieczaneBedaPrzesylkiNiepobraniowe));
            }
        }

        /// <summary>
        /// The Wstawiaj... flags and the ...PrzezOperatora flags are independent bools. No setter
        /// clears one when another is set, so more than one of them can be true at the same time.
        /// </summary>
        public bool WstawiajDomyslnaWage
        {
            get { return _wstawiajDomyslnaWage; }
            set
            {
                if (Equals(_wstawiajDomyslnaWage, value)) return;
                _wstawiajDomyslnaWage = value;
                OnPropertyChanged(nameof(WstawiajDomyslnaWage));
            }
        }

        public bool WstawiajDomyslneWymiary
        {
            get { return _wstawiajDomyslneWymiary; }
            set
            {
                if (Equals(_wstawiajDomyslneWymiary, value)) return;
                _wstawiajDomyslneWymiary = value;
                OnPropertyChanged(nameof(WstawiajDomyslneWymiary));
            }
        }

        public bool WymiaryPobieranezSello
        {
            get { return _wymiaryPobieranezSello; }
            set
            {
                if (Equals(_wymiaryPobieranezSello, value)) return;
                _wymiaryPobieranezSello = value;
                OnPropertyChanged(nameof(WymiaryPobieranezSello));
            }
        }

        public bool WymiaryWpisywanePrzezOperatora
        {
            get { return _wymiaryWpisywanePrzezOperatora; }
            set
            {
                if (Equals(_wymiaryWpisywanePrzezOperatora, value)) return;
                _wymiaryWpisywanePrzezOperatora = value;
                OnPropertyChanged(nameof(WymiaryWpisywanePrzezOperatora));
            }
        }

        public bool ZaznaczDoreczenieWSobote
        {
            get { return _zaznaczDoreczenieWSobote; }
            set
            {
                if (Equals(_zaznaczDoreczenieWSobote, value)) return;
                _zaznaczDoreczenieWSobote = value;
                OnPropertyChanged(nameof(ZaznaczDoreczenieWSobote));
            }
        }

        public bool ZaznaczSerwisEmail
        {
            get { return _zaznaczSerwisEmail; }
            set
            {
                if (Equals(_zaznaczSerwisEmail, value)) return;
                _zaznaczSerwisEmail = value;
                OnPropertyChanged(nameof(ZaznaczSerwisEmail));
            }
        }

        /// <summary>
        /// The name raised in PropertyChanged comes from nameof, so renaming this property renames
        /// the notification with it. A binding path written in XAML still has to be changed by
        /// hand.
        /// </summary>
        public bool ZaznaczSerwisEmailValrelioJestEmail
        {
            get { return _zaznaczSerwisEmailValrelioJestEmail; }
            set
            {
                if (Equals(_zaznaczSerwisEmailValrelioJestEmail, value)) return;
                _zaznaczSerwisEmailValrelioJestEmail = value;
                OnPropertyChanged(nameof(ZaznaczSerwisEmailValrelioJestEmail));
            }
        }

        public bool ZaznaczSerwisSMS
        {
            get { return _zaznaczSerwisSMS; }
            set
            {
                if (Equals(_zaznaczSerwisSMS, value)) return;
                _zaznaczSerwisSMS = value;
                OnPropertyChanged(nameof(ZaznaczSerwisSMS));
            }
        }

        public bool ZaznaczSerwisSMSValrelioJestTelefon
        {
            get { return _zaznaczSerwisSMSValrelioJestTelefon; }
            set
            {
                if (Equals(_zaznaczSerwisSMSValrelioJestTelefon, value)) return;
                _zaznaczSerwisSMSValrelioJestTelefon = value;
                OnPropertyChanged(nameof(ZaznaczSerwisSMSValrelioJestTelefon));
            }
        }

        public bool ZaznaczZwrotDokumentow
        {
            get { return _zaznaczZwrotDokumentow; }
            set
            {
                if (Equals(_zaznaczZwrotDokumentow, value)) return;
                _zaznaczZwrotDokumentow = value;
                OnPropertyChanged(nameof(ZaznaczZwrotDokumentow));
            }
        }

        /// <summary>
        /// A new setting needs three things in this shape: a backing field, a property like this
        /// one, and a nameof in its OnPropertyChanged call. Without the raise, a bound control will
        /// not refresh.
        /// </summary>
        public bool ZwiekszajUbezpieczenieDoWartosciPobrania
        {
            get { return _zwiekszajUbezpieczenieDoWartosciPobrania; }
            set
            {
                if (Equals(_zwiekszajUbezpieczenieDoWartosciPobrania, value)) return;
                _zwiekszajUbezpieczenieDoWartosciPobrania = value;
                OnPropertyChanged(nameof(ZwiekszajUbezpieczenieDoWartosciPobrania));
            }
        }

        /// <summary>
        /// Writes the whole current object, every property at once, under the fixed file name to
        /// the MiejsceZapisu.Ustawienia location. There is no partial save of only the changed
        /// properties.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// Static, so it can be called before any settings object exists.
        /// </summary>
        public static UstawieniaSelloInPost Odczytaj()
        {
            // The ?? turns a null result of the read into a new object with type defaults, for
            // example all flags false and DomyslnaDlugosc 0. Callers therefore never get null from
            // here.
            return Serializacja.DeSerializeObject<UstawieniaSelloInPost>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new UstawieniaSelloInPost();
        }

        /// <summary>
        /// field: targets the compiler-generated delegate field behind the event, since
        /// NonSerialized can be applied only to fields. This keeps subscribed handlers, such as a
        /// window or view model, out of formatter serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Builds new PropertyChangedEventArgs on each raise. The ?. reads the event field once, so
        /// if the last handler unsubscribes between the check and the call, no null reference
        /// occurs; with no subscribers, nothing is raised.
        /// </summary>
        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
