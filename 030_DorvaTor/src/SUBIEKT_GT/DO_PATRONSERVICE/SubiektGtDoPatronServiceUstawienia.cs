/*
 * Holds the default shipment options that the program keeps for Patron Service: label format,
 * insurance, bank account, what goes into the external number and content description, extra
 * services, weight, dimensions and parcel type. Odczytaj loads a saved copy through Serializacja
 * from a fixed file name in the settings location, or builds a fresh default instance when that
 * call returns null. Callers can then change or bind the properties and call Zapisz to write the
 * current state back to the same file. Each setter raises PropertyChanged only when the stored
 * value actually changes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SUBIEKT_GT.DO_PATRONSERVICE
{
    /// <summary>
    /// Marked serializable while also exposing a change event, which is why the event's backing
    /// field is excluded further down.
    /// </summary>
    [Serializable]
    public class SubiektGtDoPatronServiceUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Both Odczytaj and Zapisz use this name, so renaming it points both at a different file
        /// and leaves earlier saved settings behind.
        /// </summary>
        private const string NAZWA_PLIKU = "subiekt_gt_patron_service_ustawienia.xml";


        /// <summary>
        /// Each field backs exactly one property below, and only the property setters raise
        /// notifications, so writing a field directly would change state silently.
        /// </summary>
        private FormatEtykietyPatron _formatEtykiety;
        private bool _ubezpieczenieZWartosci;
        private bool _domyslneUbezpieczenie;
        private decimal _domyslnaKwotaUbezpieczenia;
        private string _numerRachunkuBankowego;
        private bool _zwiekszajUbezpieczenieDoWartosciPobrania;
        private bool _dodajNumerDoNrZew;
        private bool _dodajNumerZrodlowyDoNrZew;
        private bool _dodajNumerKoncowyDoNrZew;
        private bool _dodajNumerOryginaluDoNrZew;
        private string _stalyOpisZawartosci;
        private bool _dodajNumerDOkumentuDoOpisu;
        private bool _dodajNumerZrodlowyDoOpisu;
        private bool _dodajNumerKoncowyDoOpisu;
        private bool _dodajNumerOryginaluDoOpisu;
        private SerwisPatron _domyslnySerwis;
        private bool _zaznaczDoreczenieWSobote;
        private bool _zaznaczSerwisEmail;
        private bool _zaznaczZwrotDokumentow;
        private bool _zaznaczSerwisSms;
        private bool _wagaZPozycjiDokumentu;
        private decimal _domyslnaWagaPaczki;
        private bool _domyslnyNiestandard;
        private decimal _domyslnaDlugosc;
        private decimal _domyslnaWysokosc;
        private decimal _domyslnaSzerokosc;
        private RodzajPaczkiPatron _domyslnyRodzajPaczki;

        /// <summary>
        /// Defaults are assigned through the public setters, but no handler can be subscribed yet,
        /// so OnPropertyChanged does nothing here. The same defaults apply whenever Odczytaj falls
        /// back to a new instance.
        /// </summary>
        public SubiektGtDoPatronServiceUstawienia()
        {
            FormatEtykiety = FormatEtykietyPatron.PDF;
            // Takes the first service from GetWszystkieUslugi, or the type's default if that
            // sequence is empty, so DomyslnySerwis is not guaranteed to be set.
            DomyslnySerwis = SerwisPatron.GetWszystkieUslugi().FirstOrDefault();
            DodajNumerDOkumentuDoNrZew = true;
            DodajNumerDOkumentuDoOpisu = true;
            // Every other field keeps its type default: false flags, zero amounts, weight and
            // dimensions, and a null content description and bank account number.
            DomyslnyRodzajPaczki = RodzajPaczkiPatron.Paczka;
        }

        /// <summary>
        /// Every setter follows the same compare-then-assign pattern: an equal value returns early
        /// without an event. For example, setting PDF again when the format is already PDF raises
        /// nothing. CallerMemberName then supplies "FormatEtykiety" as the property name.
        /// </summary>
        public FormatEtykietyPatron FormatEtykiety
        {
            get { return _formatEtykiety; }
            set
            {
                if (_formatEtykiety == value) return;
                _formatEtykiety = value;
                OnPropertyChanged();
            }
        }

        public bool UbezpieczenieZWartosci
        {
            get { return _ubezpieczenieZWartosci; }
            set
            {
                if (_ubezpieczenieZWartosci == value) return;
                _ubezpieczenieZWartosci = value;
                OnPropertyChanged();
            }
        }

        public bool DomyslneUbezpieczenie
        {
            get { return _domyslneUbezpieczenie; }
            set
            {
                if (_domyslneUbezpieczenie == value) return;
                _domyslneUbezpieczenie = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Amounts are stored as given, with no range check, so zero or negative values pass
        /// through unchanged.
        /// </summary>
        public decimal DomyslnaKwotaUbezpieczenia
        {
            get { return _domyslnaKwotaUbezpieczenia; }
            set
            {
                if (_domyslnaKwotaUbezpieczenia == value) return;
                _domyslnaKwotaUbezpieczenia = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// String == compares by value, so the same text in a new instance raises no event, but
        /// switching between null and an empty string counts as a change.
        /// </summary>
        public string NumerRachunkuBankowego
        {
            get { return _numerRachunkuBankowego; }
            set
            {
                if (_numerRachunkuBankowego == value) return;
                _numerRachunkuBankowego = value;
                OnPropertyChanged();
            }
        }

        public bool ZwiekszajUbezpieczenieDoWartosciPobrania
        {
            get { return _zwiekszajUbezpieczenieDoWartosciPobrania; }
            set
            {
                if (_zwiekszajUbezpieczenieDoWartosciPobrania == value) return;
                _zwiekszajUbezpieczenieDoWartosciPobrania = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// This property is backed by _dodajNumerDoNrZew. The four NrZew flags are independent
        /// booleans, and nothing here limits which combinations may be set together.
        /// </summary>
        public bool DodajNumerDOkumentuDoNrZew
        {
            get { return _dodajNumerDoNrZew; }
            set
            {
                if (_dodajNumerDoNrZew == value) return;
                _dodajNumerDoNrZew = value;
                OnPropertyChanged();
            }
        }

        public bool DodajNumerZrodlowyDoNrZew
        {
            get { return _dodajNumerZrodlowyDoNrZew; }
            set
            {
                if (_dodajNumerZrodlowyDoNrZew == value) return;
                _dodajNumerZrodlowyDoNrZew = value;
                OnPropertyChanged();
            }
        }

        public bool DodajNumerKoncowyDoNrZew
        {
            get { return _dodajNumerKoncowyDoNrZew; }
            set
            {
                if (_dodajNumerKoncowyDoNrZew == value) return;
                _dodajNumerKoncowyDoNrZew = value;
                OnPropertyChanged();
            }
        }

        public bool DodajNumerOryginaluDoNrZew
        {
            get { return _dodajNumerOryginaluDoNrZew; }
            set
            {
                if (_dodajNumerOryginaluDoNrZew == value) return;
                _dodajNumerOryginaluDoNrZew = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The static string.Equals accepts null on either side, so clearing or setting the
        /// description from null needs no extra guard.
        /// </summary>
        public string StalyOpisZawartosci
        {
            get { return _stalyOpisZawartosci; }
            set
            {
                if (string.Equals(_stalyOpisZawartosci, value)) return;
                _stalyOpisZawartosci = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Together with the three flags below, this mirrors the NrZew group for the content
        /// description. It defaults to true in the constructor.
        /// </summary>
        public bool DodajNumerDOkumentuDoOpisu
        {
            get { return _dodajNumerDOkumentuDoOpisu; }
            set
            {
                if (_dodajNumerDOkumentuDoOpisu == value) return;
                _dodajNumerDOkumentuDoOpisu = value;
                OnPropertyChanged();
            }
        }

        public bool DodajNumerZrodlowyDoOpisu
        {
            get { return _dodajNumerZrodlowyDoOpisu; }
            set
            {
                if (_dodajNumerZrodlowyDoOpisu == value) return;
                _dodajNumerZrodlowyDoOpisu = value;
                OnPropertyChanged();
            }
        }

        public bool DodajNumerKoncowyDoOpisu
        {
            get { return _dodajNumerKoncowyDoOpisu; }
            set
            {
                if (_dodajNumerKoncowyDoOpisu == value) return;
                _dodajNumerKoncowyDoOpisu = value;
                OnPropertyChanged();
            }
        }

        public bool DodajNumerOryginaluDoOpisu
        {
            get { return _dodajNumerOryginaluDoOpisu; }
            set
            {
                if (_dodajNumerOryginaluDoOpisu == value) return;
                _dodajNumerOryginaluDoOpisu = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The static object.Equals treats two nulls as equal and otherwise uses SerwisPatron's own
        /// Equals, so whether two distinct instances count as the same service depends on that
        /// type.
        /// </summary>
        public SerwisPatron DomyslnySerwis
        {
            get { return _domyslnySerwis; }
            set
            {
                if (Equals(_domyslnySerwis, value)) return;
                _domyslnySerwis = value;
                OnPropertyChanged();
            }
        }

        public bool ZaznaczDoreczenieWSobote
        {
            get { return _zaznaczDoreczenieWSobote; }
            set
            {
                if (_zaznaczDoreczenieWSobote == value) return;
                _zaznaczDoreczenieWSobote = value;
                OnPropertyChanged();
            }
        }

        public bool ZaznaczSerwisEmail
        {
            get { return _zaznaczSerwisEmail; }
            set
            {
                if (_zaznaczSerwisEmail == value) return;
                _zaznaczSerwisEmail = value;
                OnPropertyChanged();
            }
        }

        public bool ZaznaczZwrotDokumentow
        {
            get { return _zaznaczZwrotDokumentow; }
            set
            {
                if (_zaznaczZwrotDokumentow == value) return;
                _zaznaczZwrotDokumentow = value;
                OnPropertyChanged();
            }
        }

        public bool ZaznaczSerwisSms
        {
            get { return _zaznaczSerwisSms; }
            set
            {
                if (_zaznaczSerwisSms == value) return;
                _zaznaczSerwisSms = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// This is a plain flag. Any choice between document-line weight and DomyslnaWagaPaczki is
        /// made by code that reads these settings, not here.
        /// </summary>
        public bool WagaZPozycjiDokumentu
        {
            get { return _wagaZPozycjiDokumentu; }
            set
            {
                if (_wagaZPozycjiDokumentu == value) return;
                _wagaZPozycjiDokumentu = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Weight and the three dimensions below are all decimals with no validation and default to
        /// zero.
        /// </summary>
        public decimal DomyslnaWagaPaczki
        {
            get { return _domyslnaWagaPaczki; }
            set
            {
                if (_domyslnaWagaPaczki == value) return;
                _domyslnaWagaPaczki = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Like the other flags, this starts false because the constructor leaves it at the type
        /// default.
        /// </summary>
        public bool DomyslnyNiestandard
        {
            get { return _domyslnyNiestandard; }
            set
            {
                if (_domyslnyNiestandard == value) return;
                _domyslnyNiestandard = value;
                OnPropertyChanged();
            }
        }

        public decimal DomyslnaDlugosc
        {
            get { return _domyslnaDlugosc; }
            set
            {
                if (_domyslnaDlugosc == value) return;
                _domyslnaDlugosc = value;
                OnPropertyChanged();
            }
        }

        public decimal DomyslnaWysokosc
        {
            get { return _domyslnaWysokosc; }
            set
            {
                if (_domyslnaWysokosc == value) return;
                _domyslnaWysokosc = value;
                OnPropertyChanged();
            }
        }

        public decimal DomyslnaSzerokosc
        {
            get { return _domyslnaSzerokosc; }
            set
            {
                if (_domyslnaSzerokosc == value) return;
                _domyslnaSzerokosc = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Enum comparison is by underlying value. The constructor sets Paczka, so a fresh instance
        /// never keeps the enum's zero value unless Paczka is that value.
        /// </summary>
        public RodzajPaczkiPatron DomyslnyRodzajPaczki
        {
            get { return _domyslnyRodzajPaczki; }
            set
            {
                if (_domyslnyRodzajPaczki == value) return;
                _domyslnyRodzajPaczki = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The ?? fallback means a null result from DeSerializeObject yields a new instance with
        /// the constructor defaults instead of null. The returned object is independent of any
        /// earlier instance, so existing subscribers must re-attach to it.
        /// </summary>
        public static SubiektGtDoPatronServiceUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<SubiektGtDoPatronServiceUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SubiektGtDoPatronServiceUstawienia();
        }

        /// <summary>
        /// Writes this instance's current state to the same file and location that Odczytaj reads.
        /// Property changes are held only in memory until this is called.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// The attribute targets the compiler-generated delegate field behind the event, so
        /// subscribers are kept out of serialization that honours [Serializable].
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The properties call this without an argument, so the compiler fills in the calling
        /// property's name. An explicit name can be passed to announce a different property.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate to a local first means a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
