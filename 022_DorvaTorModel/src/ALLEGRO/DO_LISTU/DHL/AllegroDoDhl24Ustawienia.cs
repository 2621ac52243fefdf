/*
 * Holds the saved defaults for creating DHL24 shipments from Allegro transactions, as flat values
 * plus nested settings objects of the types AllegroPrzetwarzanie passes to its services. It
 * implements IUstawienieZapisywalneDoPliku by reporting a fixed XML file name, and it is
 * serializable with the event field excluded. Each setter ignores an unchanged value and otherwise
 * raises PropertyChanged with a cached event-args instance. Nested settings raise their own
 * events, so an edit inside one does not raise this object's PropertyChanged; only replacing the
 * whole object does.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.DHL
{
    [Serializable]
    public class AllegroDoDhl24Ustawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// This is the default service type, set to Krajowa in the constructor; foreign shipments
        /// have their own default in the next field, set to International.
        /// </summary>
        private TypUslugiDhl24 _domyslnyTypUslugi;
        private TypUslugiDhl24 _domyslnyTypUslugiZagranicznej;
        private bool _potwierdzeniePrzyDoreczeniu;
        private bool _informacjaPrzedDoreczeniem;
        /// <summary>
        /// This flag narrows InformacjaPrzedDoreczeniem by its name only; this class stores the
        /// flag and enforces nothing with it.
        /// </summary>
        private bool _informacjaPrzedDoreczeniemTylkoDlaUslugiKrajowej;
        private bool _preawizacja;
        /// <summary>
        /// The pickup window bounds are free-form strings: their setters check no format, and the
        /// constructor leaves both null.
        /// </summary>
        private string _poczatekZakresuOdbioru;
        private string _koniecZakresuOdbioru;
        /// <summary>
        /// There are four independent OpisUstawienia instances, one each for Opis, Komentarz,
        /// Referencja and Mpk, so each text can pick its own parts.
        /// </summary>
        private OpisUstawienia _opis;
        private OpisUstawienia _komentarz;
        private OpisUstawienia _referencja;
        private OpisUstawienia _mpk;
        private TypPaczkiDhl24 _domyslnyTypPaczki;
        private WagaUstawienia _waga;
        private WymiaryUstawienia _wymiary;
        private bool _czyDomyslnyNiestandard;
        /// <summary>
        /// Set to 1 in the constructor; the setter accepts any int, including zero or a negative
        /// value.
        /// </summary>
        private int _domyslnaLiczbaOpakowan;
        private UbezpieczenieUstawienia _ubezpieczenie;
        /// <summary>
        /// Starts as PL; ordinal comparison in the setter makes a change of letter case alone a
        /// real change.
        /// </summary>
        private string _domyslnyKodKraju;
        /// <summary>
        /// Because the field is static it is shared by all instances, and because it is not
        /// readonly it can be reassigned; GetNazwaPliku returns whatever it holds at call time.
        /// </summary>
        public static string NAZWA_PLIKU = "allegro_dhl24_ustawienia.xml";

        /// <summary>
        /// Assignments go through the setters, but no handler can be attached before construction
        /// ends, so none of these PropertyChanged calls reaches a subscriber. Every nested settings
        /// object is created here, so a new instance has none of them null.
        /// </summary>
        public AllegroDoDhl24Ustawienia()
        {
            DomyslnyTypUslugi = TypUslugiDhl24.Krajowa;
            DomyslnyTypUslugiZagranicznej = TypUslugiDhl24.International;
            DomyslnaLiczbaOpakowan = 1;
            DomyslnyTypPaczki = TypPaczkiDhl24.Paczka;
            DomyslnyKodKraju = "PL";

            Ubezpieczenie = new UbezpieczenieUstawienia();
            Opis = new OpisUstawienia();
            Komentarz = new OpisUstawienia();
            Referencja = new OpisUstawienia();
            Mpk = new OpisUstawienia();

            Waga = new WagaUstawienia();
            Wymiary = new WymiaryUstawienia();
        }

        public TypUslugiDhl24 DomyslnyTypUslugi
        {
            get => _domyslnyTypUslugi;
            set
            {
                // Enum values compare directly; assigning the current value returns before raising
                // the event, as every setter here does.
                if (_domyslnyTypUslugi == value) return;
                _domyslnyTypUslugi = value;
                OnPropertyChanged(EventArgsCache.DomyslnyTypUslugi);
            }
        }
        public TypUslugiDhl24 DomyslnyTypUslugiZagranicznej
        {
            get => _domyslnyTypUslugiZagranicznej;
            set
            {
                if (_domyslnyTypUslugiZagranicznej == value) return;
                _domyslnyTypUslugiZagranicznej = value;
                OnPropertyChanged(EventArgsCache.DomyslnyTypUslugiZagranicznej);
            }
        }
        public bool PotwierdzeniePrzyDoreczeniu
        {
            get => _potwierdzeniePrzyDoreczeniu;
            set
            {
                if (_potwierdzeniePrzyDoreczeniu == value) return;
                _potwierdzeniePrzyDoreczeniu = value;
                OnPropertyChanged(EventArgsCache.PotwierdzeniePrzyDoreczeniu);
            }
        }
        public bool InformacjaPrzedDoreczeniem
        {
            get => _informacjaPrzedDoreczeniem;
            set
            {
                if (_informacjaPrzedDoreczeniem == value) return;
                _informacjaPrzedDoreczeniem = value;
                OnPropertyChanged(EventArgsCache.InformacjaPrzedDoreczeniem);
            }
        }
        public bool InformacjaPrzedDoreczeniemTylkoDlaUslugiKrajowej
        {
            get => _informacjaPrzedDoreczeniemTylkoDlaUslugiKrajowej;
            set
            {
                if (_informacjaPrzedDoreczeniemTylkoDlaUslugiKrajowej == value) return;
                _informacjaPrzedDoreczeniemTylkoDlaUslugiKrajowej = value;
                OnPropertyChanged(EventArgsCache.InformacjaPrzedDoreczeniemTylkoDlaUslugiKrajowej);
            }
        }
        public bool Preawizacja
        {
            get => _preawizacja;
            set
            {
                if (_preawizacja == value) return;
                _preawizacja = value;
                OnPropertyChanged(EventArgsCache.Preawizacja);
            }
        }
        public string PoczatekZakresuOdbioru
        {
            get => _poczatekZakresuOdbioru;
            set
            {
                // Ordinal comparison treats null and empty as different, so switching between them
                // raises PropertyChanged.
                if (string.Equals(_poczatekZakresuOdbioru, value, StringComparison.Ordinal)) return;
                _poczatekZakresuOdbioru = value;
                OnPropertyChanged(EventArgsCache.PoczatekZakresuOdbioru);
            }
        }
        public string KoniecZakresuOdbioru
        {
            get => _koniecZakresuOdbioru;
            set
            {
                if (string.Equals(_koniecZakresuOdbioru, value, StringComparison.Ordinal)) return;
                _koniecZakresuOdbioru = value;
                OnPropertyChanged(EventArgsCache.KoniecZakresuOdbioru);
            }
        }

        public OpisUstawienia Opis
        {
            get => _opis;
            set
            {
                // OpisUstawienia does not override Equals, so this compares references: a
                // different instance raises the event even with identical settings, and edits made
                // inside the current instance raise nothing here.
                if (Equals(_opis, value)) return;
                _opis = value;
                OnPropertyChanged(EventArgsCache.Opis);
            }
        }
        public OpisUstawienia Komentarz
        {
            get => _komentarz;
            set
            {
                if (Equals(_komentarz, value)) return;
                _komentarz = value;
                OnPropertyChanged(EventArgsCache.Komentarz);
            }
        }
        public OpisUstawienia Referencja
        {
            get => _referencja;
            set
            {
                if (Equals(_referencja, value)) return;
                _referencja = value;
                OnPropertyChanged(EventArgsCache.Referencja);
            }
        }
        public OpisUstawienia Mpk
        {
            get => _mpk;
            set
            {
                if (Equals(_mpk, value)) return;
                _mpk = value;
                OnPropertyChanged(EventArgsCache.Mpk);
            }
        }
        public TypPaczkiDhl24 DomyslnyTypPaczki
        {
            get => _domyslnyTypPaczki;
            set
            {
                if (_domyslnyTypPaczki == value) return;
                _domyslnyTypPaczki = value;
                OnPropertyChanged(EventArgsCache.DomyslnyTypPaczki);
            }
        }
        public WagaUstawienia Waga
        {
            get => _waga;
            set
            {
                // Static object.Equals returns true for two nulls and false for one null before
                // using the instance's own Equals.
                if (Equals(_waga, value)) return;
                _waga = value;
                OnPropertyChanged(EventArgsCache.Waga);
            }
        }
        public WymiaryUstawienia Wymiary
        {
            get => _wymiary;
            set
            {
                // WymiaryUstawienia does not override Equals either, so only assigning a different
                // instance raises the event.
                if (Equals(_wymiary, value)) return;
                _wymiary = value;
                OnPropertyChanged(EventArgsCache.Wymiary);
            }
        }
        public bool CzyDomyslnyNiestandard
        {
            get => _czyDomyslnyNiestandard;
            set
            {
                if (_czyDomyslnyNiestandard == value) return;
                _czyDomyslnyNiestandard = value;
                OnPropertyChanged(EventArgsCache.CzyDomyslnyNiestandard);
            }
        }
        public int DomyslnaLiczbaOpakowan
        {
            get => _domyslnaLiczbaOpakowan;
            set
            {
                if (_domyslnaLiczbaOpakowan == value) return;
                _domyslnaLiczbaOpakowan = value;
                OnPropertyChanged(EventArgsCache.DomyslnaLiczbaOpakowan);
            }
        }

        public UbezpieczenieUstawienia Ubezpieczenie
        {
            get => _ubezpieczenie;
            set
            {
                if (Equals(_ubezpieczenie, value)) return;
                _ubezpieczenie = value;
                OnPropertyChanged(EventArgsCache.Ubezpieczenie);
            }
        }

        public string DomyslnyKodKraju
        {
            get => _domyslnyKodKraju;
            set
            {
                if (string.Equals(_domyslnyKodKraju, value, StringComparison.Ordinal)) return;
                _domyslnyKodKraju = value;
                OnPropertyChanged(EventArgsCache.DomyslnyKodKraju);
            }
        }

        /// <summary>
        /// Fulfils IUstawienieZapisywalneDoPliku with the static name, so all instances report the
        /// same file.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        #region INotifyPropertyChanged
        /// <summary>
        /// The event's backing field is skipped by serialization, so saved settings carry no
        /// subscriber references and a loaded instance starts with none.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);
        #endregion
    }
}
