/*
 * Stores a set of default shipment settings as plain properties and persists them to a named file
 * in the settings location. Odczytaj loads an instance, or builds one with constructor defaults
 * when loading yields null. Callers change values through the properties, and Zapisz writes the
 * whole object back. Every setter ignores a value equal to the current one and otherwise stores it
 * and raises PropertyChanged, so bound views stay in step. The event's backing delegate is kept
 * out of serialization, and handlers are added and removed with a lock-free compare-and-swap loop.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using System;
using System.ComponentModel;
using System.Threading;

namespace DorvaTor.SUBIEKT_NEXO.DO_DHL
{
    /// <summary>
    /// Marked serializable for serializers that honour the attribute; the event field below opts
    /// out, so only the setting values form the saved state.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoDhlUstawienia : INotifyPropertyChanged
    {
        #region Stałe

        /// <summary>
        /// Odczytaj and Zapisz both use this name with the same location, so they round-trip only
        /// while they agree; renaming it stops previously saved data from being read under this
        /// name.
        /// </summary>
        private const string NAZWA_PLIKU = @"subiekt_nexo_dhl_ustawienia.xml";

        #endregion

        #region Właściwości

        public string DomyslnyKodKraju
        {
            get { return domyslnyKodKraju; }
            // The static string.Equals accepts nulls on either side and compares ordinally, so
            // "PL" to "pl" counts as a change and raises the event, while null to null returns
            // early with no event; the other string setters follow the same rule.
            set { if (string.Equals(domyslnyKodKraju, value)) return; domyslnyKodKraju = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyKodKraju))); }
        }

        public string PoczatekZakresuOdbioru
        {
            get { return poczatekZakresuOdbioru; }
            set { if (string.Equals(poczatekZakresuOdbioru, value)) return; poczatekZakresuOdbioru = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(PoczatekZakresuOdbioru))); }
        }

        public string KoniecZakresuOdbioru
        {
            get { return koniecZakresuOdbioru; }
            set { if (string.Equals(koniecZakresuOdbioru, value)) return; koniecZakresuOdbioru = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(KoniecZakresuOdbioru))); }
        }

        public bool UbezpieczenieZWartosci
        {
            get { return ubezpieczenieZWartosci; }
            set { if (ubezpieczenieZWartosci == value) return; ubezpieczenieZWartosci = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieZWartosci))); }
        }

        public bool UbezpieczenieDomyslne
        {
            get { return ubezpieczenieDomyslne; }
            set { if (ubezpieczenieDomyslne == value) return; ubezpieczenieDomyslne = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieDomyslne))); }
        }

        public decimal DomyslnaKwotaUbezpieczenia
        {
            get { return domyslnaKwotaUbezpieczenia; }
            // decimal.Equals compares numeric value, not scale, so changing 1.0m to 1.00m returns
            // early and raises nothing, and the stored value keeps its old scale.
            set { if (decimal.Equals(domyslnaKwotaUbezpieczenia, value)) return; domyslnaKwotaUbezpieczenia = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaKwotaUbezpieczenia))); }
        }

        public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get { return zwiekszajUbezpieczenieDoKwotyPobrania; }
            set { if (zwiekszajUbezpieczenieDoKwotyPobrania == value) return; zwiekszajUbezpieczenieDoKwotyPobrania = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwiekszajUbezpieczenieDoKwotyPobrania))); }
        }

        public TypUslugiDhl24 DomyslnyTypUslugi
        {
            get { return domyslnyTypUslugi; }
            set { if (domyslnyTypUslugi == value) return; domyslnyTypUslugi = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyTypUslugi))); }
        }

        public bool InnyTypUslugiDlaZagranicznych
        {
            get { return innyTypUslugiDlaZagranicznych; }
            set { if (innyTypUslugiDlaZagranicznych == value) return; innyTypUslugiDlaZagranicznych = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(InnyTypUslugiDlaZagranicznych))); }
        }

        public TypUslugiDhl24 DomyslnyTypUslugiDlaZagranicznych
        {
            get { return domyslnyTypUslugiDlaZagranicznych; }
            set { if (domyslnyTypUslugiDlaZagranicznych == value) return; domyslnyTypUslugiDlaZagranicznych = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyTypUslugiDlaZagranicznych))); }
        }

        public bool PotwierdzeniePrzyDoreczeniu
        {
            get { return potwierdzeniePrzyDoreczeniu; }
            set { if (potwierdzeniePrzyDoreczeniu == value) return; potwierdzeniePrzyDoreczeniu = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(PotwierdzeniePrzyDoreczeniu))); }
        }

        public bool InformacjaPrzedDoreczeniem
        {
            get { return informacjaPrzedDoreczeniem; }
            set { if (informacjaPrzedDoreczeniem == value) return; informacjaPrzedDoreczeniem = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(InformacjaPrzedDoreczeniem))); }
        }

        public bool Preawizacja
        {
            get { return preawizacja; }
            set { if (preawizacja == value) return; preawizacja = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Preawizacja))); }
        }

        public LiczbaPaczekNexoUstawienia LiczbaPaczek
        {
            get { return liczbaPaczek; }
            // object.Equals returns early when both are null or both are the same reference;
            // otherwise it defers to the type's own Equals, so whether a new instance with
            // identical contents counts as a change depends on that type.
            set { if (object.Equals(liczbaPaczek, value)) return; liczbaPaczek = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaPaczek))); }
        }

        public TypPaczkiDhl24 DomyslnyTypPaczki
        {
            get { return domyslnyTypPaczki; }
            set { if (domyslnyTypPaczki == value) return; domyslnyTypPaczki = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyTypPaczki))); }
        }

        public bool WagaZDokumentu
        {
            get { return wagaZDokumentu; }
            set { if (wagaZDokumentu == value) return; wagaZDokumentu = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(WagaZDokumentu))); }
        }

        public bool WstawiajWageDomyslna
        {
            get { return wstawiajWageDomyslna; }
            set { if (wstawiajWageDomyslna == value) return; wstawiajWageDomyslna = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajWageDomyslna))); }
        }

        public int DomyslnaWagaPaczki
        {
            get { return domyslnaWagaPaczki; }
            set { if (domyslnaWagaPaczki == value) return; domyslnaWagaPaczki = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWagaPaczki))); }
        }

        public int DomyslnaDlugosc
        {
            get { return domyslnaDlugosc; }
            set { if (domyslnaDlugosc == value) return; domyslnaDlugosc = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaDlugosc))); }
        }

        public int DomyslnaSzerokosc
        {
            get { return domyslnaSzerokosc; }
            set { if (domyslnaSzerokosc == value) return; domyslnaSzerokosc = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaSzerokosc))); }
        }

        public int DomyslnaWysokosc
        {
            get { return domyslnaWysokosc; }
            set { if (domyslnaWysokosc == value) return; domyslnaWysokosc = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWysokosc))); }
        }

        public bool DomyslnyNiestandard
        {
            get { return domyslnyNiestandard; }
            set { if (domyslnyNiestandard == value) return; domyslnyNiestandard = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyNiestandard))); }
        }

        public int DomyslnaLiczbaOpakowan
        {
            get { return domyslnaLiczbaOpakowan; }
            set { if (domyslnaLiczbaOpakowan == value) return; domyslnaLiczbaOpakowan = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaLiczbaOpakowan))); }
        }

        public string StalyOpisZawartosci
        {
            get { return stalyOpisZawartosci; }
            set { if (string.Equals(stalyOpisZawartosci, value)) return; stalyOpisZawartosci = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalyOpisZawartosci))); }
        }

        public bool DodajNumerDokumentuDoZawartosci
        {
            get { return dodajNumerDokumentuDoZawartosci; }
            set { if (dodajNumerDokumentuDoZawartosci == value) return; dodajNumerDokumentuDoZawartosci = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDokumentuDoZawartosci))); }
        }

        public bool DodajNumerOryginaluDoZawartosci
        {
            get { return dodajNumerOryginaluDoZawartosci; }
            set { if (dodajNumerOryginaluDoZawartosci == value) return; dodajNumerOryginaluDoZawartosci = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerOryginaluDoZawartosci))); }
        }

        public string StalyKomentarz
        {
            get { return stalyKomentarz; }
            set { if (string.Equals(stalyKomentarz, value)) return; stalyKomentarz = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalyKomentarz))); }
        }

        public bool DodajNumerDokumentuDoKomentarza
        {
            get { return dodajNumerDokumentuDoKomentarza; }
            set { if (dodajNumerDokumentuDoKomentarza == value) return; dodajNumerDokumentuDoKomentarza = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDokumentuDoKomentarza))); }
        }

        public bool DodajNumerOryginaluDoKomentarza
        {
            get { return dodajNumerOryginaluDoKomentarza; }
            set { if (dodajNumerOryginaluDoKomentarza == value) return; dodajNumerOryginaluDoKomentarza = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerOryginaluDoKomentarza))); }
        }

        #endregion

        #region Zmienne

        private string domyslnyKodKraju;
        private string poczatekZakresuOdbioru;
        private string koniecZakresuOdbioru;
        private bool ubezpieczenieZWartosci;
        private bool ubezpieczenieDomyslne;
        private decimal domyslnaKwotaUbezpieczenia;
        private bool zwiekszajUbezpieczenieDoKwotyPobrania;

        private TypUslugiDhl24 domyslnyTypUslugi;
        private bool innyTypUslugiDlaZagranicznych;
        /// <summary>
        /// The only field with an initializer, and the constructor leaves it alone, so a new
        /// instance starts with Connect here while DomyslnyTypUslugi is set to Krajowa; setting the
        /// field directly raises no event.
        /// </summary>
        private TypUslugiDhl24 domyslnyTypUslugiDlaZagranicznych = TypUslugiDhl24.Connect;
        private bool potwierdzeniePrzyDoreczeniu;
        private bool informacjaPrzedDoreczeniem;
        private bool preawizacja;

        private LiczbaPaczekNexoUstawienia liczbaPaczek;
        private TypPaczkiDhl24 domyslnyTypPaczki;
        private bool wagaZDokumentu;
        private bool wstawiajWageDomyslna;
        private int domyslnaWagaPaczki;
        private int domyslnaDlugosc;
        private int domyslnaSzerokosc;
        private int domyslnaWysokosc;
        private bool domyslnyNiestandard;
        private int domyslnaLiczbaOpakowan;
        private string stalyOpisZawartosci;
        private bool dodajNumerDokumentuDoZawartosci;
        private bool dodajNumerOryginaluDoZawartosci;
        private string stalyKomentarz;
        private bool dodajNumerDokumentuDoKomentarza;
        private bool dodajNumerOryginaluDoKomentarza;

        #endregion

        #region Metody

        /// <summary>
        /// Defaults are assigned through the setters, but no handler can be attached yet, so
        /// OnPropertyChanged finds a null delegate and raises nothing. Members not set here keep
        /// the runtime defaults: false, 0, and null strings.
        /// </summary>
        public SubiektNexoDoDhlUstawienia()
        {
            UbezpieczenieDomyslne = true;

            DomyslnyTypUslugi = TypUslugiDhl24.Krajowa;
            DomyslnyTypPaczki = TypPaczkiDhl24.Paczka;

            // Gives a fresh object a non-null package-count settings instance, so code that reads
            // LiczbaPaczek from a newly built object gets an object rather than null.
            LiczbaPaczek = new LiczbaPaczekNexoUstawienia();
            WagaZDokumentu = true;
            DodajNumerDokumentuDoZawartosci = true;
            // Without this line the count would start at 0, the default for int.
            DomyslnaLiczbaOpakowan = 1;
        }

        /// <summary>
        /// The null-coalescing fallback means this method never returns null itself; a null from
        /// deserialization becomes an instance holding the constructor defaults above.
        /// </summary>
        public static SubiektNexoDoDhlUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<SubiektNexoDoDhlUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SubiektNexoDoDhlUstawienia();
        }

        /// <summary>
        /// Writes the complete current state, including values never changed, to the same file and
        /// location that Odczytaj reads; event subscribers are not part of it.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject<SubiektNexoDoDhlUstawienia>(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        #endregion

        #region Zdarzenia
        /// <summary>
        /// Because the event has custom accessors, the attribute has to sit on this backing field;
        /// it keeps handler delegates, and the objects they point to, out of the serialized state.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Delegates are immutable, so adding builds a new combined delegate and swaps it in
            // only if the field still holds the one it started from. Example: thread A reads
            // handler H, thread B swaps in H+X first, A's CompareExchange returns H+X instead of
            // H, so A loops and combines with H+X, keeping B's addition.
            add
            {
                PropertyChangedEventHandler handler = propertyChanged;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = handler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(previous, value);
                    handler = Interlocked.CompareExchange(ref propertyChanged, newHandler, previous);
                }
                while ((object)handler != (object)previous);
            }

            // The same retry loop as add. Delegate.Remove drops the last occurrence of value from
            // the invocation list; if value is not in the list the field is written back
            // unchanged, and removing the only handler leaves the field null.
            remove
            {
                PropertyChangedEventHandler handler = propertyChanged;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = handler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(previous, value);
                    handler = Interlocked.CompareExchange(ref propertyChanged, newHandler, previous);
                }
                while ((object)handler != (object)previous);
            }
        }

        /// <summary>
        /// Called only after a setter has confirmed a real change; the setters pass the property
        /// name via nameof, so renaming a property keeps the event argument correct.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The field is copied to a local before the null check, so a concurrent remove that
            // sets the field to null between the check and the call cannot cause a null
            // invocation; the local shadows the event name.
            PropertyChangedEventHandler PropertyChanged = propertyChanged;
            if (PropertyChanged != null)
            {
                // Handlers run synchronously on the thread that called the setter, before the
                // setter returns; an exception from a handler propagates out of the setter after
                // the new value is already stored.
                PropertyChanged(this, eventArgs);
            }
        }
        #endregion
    }
}
