/*
 * Holds one set of default shipment settings as a single serializable object and stores it with
 * the Serializacja helper, under a fixed file name in the MiejsceZapisu.Ustawienia location.
 * Odczytaj loads a stored instance or falls back to a new one carrying the constructor defaults;
 * the caller then edits properties, and Zapisz writes the whole object back. Every property setter
 * follows one pattern: compare with the stored value, return early when they are equal, otherwise
 * store the value and raise PropertyChanged with a ready-made argument object from ArgumentyZmian.
 * Subscribers are kept in one delegate field that is updated with a compare-and-swap loop and is
 * excluded from serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_DHL24
{
    /// <summary>
    /// Marks the type for runtime serialization, which includes every private field below except
    /// the event delegate, which is flagged NonSerialized.
    /// </summary>
    [Serializable]
    public class SubiektDoDhl24Ustawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Odczytaj, Zapisz and GetNazwaPliku read this at call time. Because it is a mutable
        /// static, assigning it before those calls changes the file used for reading and writing by
        /// every instance at once.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_gt_dhl24_ustawienia.xml";

        /// <summary>
        /// Defaults are assigned through the property setters, so each of these lines runs the
        /// compare-and-notify logic. Nothing is notified, because no handler can be attached before
        /// construction ends. Members not set here keep the language defaults: false, 0, 0m, or
        /// null for strings.
        /// </summary>
        public SubiektDoDhl24Ustawienia()
        {
            DomyslnyTypUslugi = TypUslugiDhl24.Krajowa;
            DomyslnyTypUslugiZagranicznej = TypUslugiDhl24.International;

            // One package is the starting count, unlike the weight and dimensions, which start at
            // 0.
            DomyslnaLiczbaOpakowan = 1;

            DodajNumerDokumentuDoOpisuZawartosci = true;

            WagaZDokumentu = true;
            DomyslnyTypPaczki = TypPaczkiDhl24.Paczka;

            // The five lists start empty rather than null, so code walking a freshly constructed
            // instance needs no null check. A setter given null can still make one of them null
            // later.
            PolaWlasneWstawianeDoOpisu = new List<PoleWlasneSubiektGT>();
            AtrybutyDoKomentarza = new List<AtrybutSubiektGtBase>();
            AtrybutyDoMpk = new List<AtrybutSubiektGtBase>();
            AtrybutyDoZawartosci = new List<AtrybutSubiektGtBase>();
            AtrybutyDoReferencji = new List<AtrybutSubiektGtBase>();
        }

        /// <summary>
        /// Every property below uses this pattern. Writing back the value that is already stored
        /// raises no event, so repeated assignments of the same value cost nothing and notify no
        /// one.
        /// </summary>
        public TypUslugiDhl24 DomyslnyTypUslugi
        {
            get { return domyslnyTypUslugi; }

            set
            {
                if (domyslnyTypUslugi == value)
                    return;

                // The value is stored before the event is raised, so a handler that reads
                // DomyslnyTypUslugi inside its callback already sees the new value.
                domyslnyTypUslugi = value;

                OnPropertyChanged(ArgumentyZmian.DomyslnyTypUslugi);
            }
        }

        public TypUslugiDhl24 DomyslnyTypUslugiZagranicznej
        {
            get { return domyslnyTypUslugiZagranicznej; }

            set
            {
                if (domyslnyTypUslugiZagranicznej == value)
                    return;

                domyslnyTypUslugiZagranicznej = value;

                OnPropertyChanged(ArgumentyZmian.DomyslnyTypUslugiZagranicznej);
            }
        }

        public bool PotwierdzeniePrzyDoreczeniu
        {
            get { return potwierdzeniePrzyDoreczeniu; }

            set
            {
                if (potwierdzeniePrzyDoreczeniu == value)
                    return;

                potwierdzeniePrzyDoreczeniu = value;

                OnPropertyChanged(ArgumentyZmian.PotwierdzeniePrzyDoreczeniu);
            }
        }

        public bool InformacjaPrzedDoreczeniem
        {
            get { return informacjaPrzedDoreczeniem; }

            set
            {
                if (informacjaPrzedDoreczeniem == value)
                    return;

                informacjaPrzedDoreczeniem = value;

                OnPropertyChanged(ArgumentyZmian.InformacjaPrzedDoreczeniem);
            }
        }

        /// <summary>
        /// This flag is stored independently of InformacjaPrzedDoreczeniem. Neither setter reads or
        /// changes the other flag.
        /// </summary>
        public bool InformacjaPrzedDoreczeniemTylkoDlaUslugiKrajowej
        {
            get { return informacjaPrzedDoreczeniemTylkoDlaUslugiKrajowej; }

            set
            {
                if (informacjaPrzedDoreczeniemTylkoDlaUslugiKrajowej == value)
                    return;

                informacjaPrzedDoreczeniemTylkoDlaUslugiKrajowej = value;

                OnPropertyChanged(ArgumentyZmian.InformacjaPrzedDoreczeniemTylkoDlaUslugiKrajowej);
            }
        }

        public bool Preawizacja
        {
            get { return preawizacja; }

            set
            {
                if (preawizacja == value)
                    return;

                preawizacja = value;

                OnPropertyChanged(ArgumentyZmian.Preawizacja);
            }
        }

        /// <summary>
        /// Strings are compared ordinally, so values that differ only in letter case, such as "abc"
        /// and "ABC", count as a change and raise the event. null against null compares equal and
        /// is ignored, while null against the empty string counts as a change.
        /// </summary>
        public string StalyOpisZawartosci
        {
            get { return stalyOpisZawartosci; }

            set
            {
                if (string.Equals(stalyOpisZawartosci, value, StringComparison.Ordinal))
                    return;

                stalyOpisZawartosci = value;

                OnPropertyChanged(ArgumentyZmian.StalyOpisZawartosci);
            }
        }

        /// <summary>
        /// This is one of the flags the constructor turns on. The other number flags for the
        /// content description start as false.
        /// </summary>
        public bool DodajNumerDokumentuDoOpisuZawartosci
        {
            get { return dodajNumerDokumentuDoOpisuZawartosci; }

            set
            {
                if (dodajNumerDokumentuDoOpisuZawartosci == value)
                    return;

                dodajNumerDokumentuDoOpisuZawartosci = value;

                OnPropertyChanged(ArgumentyZmian.DodajNumerDokumentuDoOpisuZawartosci);
            }
        }

        public bool DodajNumerZrodlowyDoOpisuZawartosci
        {
            get { return dodajNumerZrodlowyDoOpisuZawartosci; }

            set
            {
                if (dodajNumerZrodlowyDoOpisuZawartosci == value)
                    return;

                dodajNumerZrodlowyDoOpisuZawartosci = value;

                OnPropertyChanged(ArgumentyZmian.DodajNumerZrodlowyDoOpisuZawartosci);
            }
        }

        public bool DodajNumerKoncowyDoOpisuZawartosci
        {
            get { return dodajNumerKoncowyDoOpisuZawartosci; }

            set
            {
                if (dodajNumerKoncowyDoOpisuZawartosci == value)
                    return;

                dodajNumerKoncowyDoOpisuZawartosci = value;

                OnPropertyChanged(ArgumentyZmian.DodajNumerKoncowyDoOpisuZawartosci);
            }
        }

        public bool DodajNumerOryginaluDoOpisuZawartosci
        {
            get { return dodajNumerOryginaluDoOpisuZawartosci; }

            set
            {
                if (dodajNumerOryginaluDoOpisuZawartosci == value)
                    return;

                dodajNumerOryginaluDoOpisuZawartosci = value;

                OnPropertyChanged(ArgumentyZmian.DodajNumerOryginaluDoOpisuZawartosci);
            }
        }

        /// <summary>
        /// The comment text follows the same ordinal comparison as StalyOpisZawartosci. A null and
        /// an empty comment are different stored values.
        /// </summary>
        public string StalyKomentarz
        {
            get { return stalyKomentarz; }

            set
            {
                if (string.Equals(stalyKomentarz, value, StringComparison.Ordinal))
                    return;

                stalyKomentarz = value;

                OnPropertyChanged(ArgumentyZmian.StalyKomentarz);
            }
        }

        public bool DodajNumerDokumentuDoKomentarza
        {
            get { return dodajNumerDokumentuDoKomentarza; }

            set
            {
                if (dodajNumerDokumentuDoKomentarza == value)
                    return;

                dodajNumerDokumentuDoKomentarza = value;

                OnPropertyChanged(ArgumentyZmian.DodajNumerDokumentuDoKomentarza);
            }
        }

        public bool DodajNumerZrodlowyDoKomentarza
        {
            get { return dodajNumerZrodlowyDoKomentarza; }

            set
            {
                if (dodajNumerZrodlowyDoKomentarza == value)
                    return;

                dodajNumerZrodlowyDoKomentarza = value;

                OnPropertyChanged(ArgumentyZmian.DodajNumerZrodlowyDoKomentarza);
            }
        }

        public bool DodajNumerKoncowyDoKomentarza
        {
            get { return dodajNumerKoncowyDoKomentarza; }

            set
            {
                if (dodajNumerKoncowyDoKomentarza == value)
                    return;

                dodajNumerKoncowyDoKomentarza = value;

                OnPropertyChanged(ArgumentyZmian.DodajNumerKoncowyDoKomentarza);
            }
        }

        public bool DodajNumerOryginaluDoKomentarza
        {
            get { return dodajNumerOryginaluDoKomentarza; }

            set
            {
                if (dodajNumerOryginaluDoKomentarza == value)
                    return;

                dodajNumerOryginaluDoKomentarza = value;

                OnPropertyChanged(ArgumentyZmian.DodajNumerOryginaluDoKomentarza);
            }
        }

        public bool DodajNumerDokumentuDoReferencji
        {
            get { return dodajNumerDokumentuDoReferencji; }

            set
            {
                if (dodajNumerDokumentuDoReferencji == value)
                    return;

                dodajNumerDokumentuDoReferencji = value;

                OnPropertyChanged(ArgumentyZmian.DodajNumerDokumentuDoReferencji);
            }
        }

        public bool DodajNumerZrodlowyDoReferencji
        {
            get { return dodajNumerZrodlowyDoReferencji; }

            set
            {
                if (dodajNumerZrodlowyDoReferencji == value)
                    return;

                dodajNumerZrodlowyDoReferencji = value;

                OnPropertyChanged(ArgumentyZmian.DodajNumerZrodlowyDoReferencji);
            }
        }

        public bool DodajNumerFinalnyDoReferencji
        {
            get { return dodajNumerFinalnyDoReferencji; }

            set
            {
                if (dodajNumerFinalnyDoReferencji == value)
                    return;

                dodajNumerFinalnyDoReferencji = value;

                OnPropertyChanged(ArgumentyZmian.DodajNumerFinalnyDoReferencji);
            }
        }

        public bool DodajNumerOryginaluDoReferencji
        {
            get { return dodajNumerOryginaluDoReferencji; }

            set
            {
                if (dodajNumerOryginaluDoReferencji == value)
                    return;

                dodajNumerOryginaluDoReferencji = value;

                OnPropertyChanged(ArgumentyZmian.DodajNumerOryginaluDoReferencji);
            }
        }

        /// <summary>
        /// The fixed reference is stored as given. This setter neither trims it nor checks its
        /// length.
        /// </summary>
        public string StalaReferencja
        {
            get { return stalaReferencja; }

            set
            {
                if (string.Equals(stalaReferencja, value, StringComparison.Ordinal))
                    return;

                stalaReferencja = value;

                OnPropertyChanged(ArgumentyZmian.StalaReferencja);
            }
        }

        /// <summary>
        /// Both ends of the collection range are kept as free text. Nothing here parses them or
        /// checks that the start comes before the end.
        /// </summary>
        public string PoczatekZakresuOdbioru
        {
            get { return poczatekZakresuOdbioru; }

            set
            {
                if (string.Equals(poczatekZakresuOdbioru, value, StringComparison.Ordinal))
                    return;

                poczatekZakresuOdbioru = value;

                OnPropertyChanged(ArgumentyZmian.PoczatekZakresuOdbioru);
            }
        }

        public string KoniecZakresuOdbioru
        {
            get { return koniecZakresuOdbioru; }

            set
            {
                if (string.Equals(koniecZakresuOdbioru, value, StringComparison.Ordinal))
                    return;

                koniecZakresuOdbioru = value;

                OnPropertyChanged(ArgumentyZmian.KoniecZakresuOdbioru);
            }
        }

        /// <summary>
        /// Set to true by the constructor, so a fresh instance prefers the document's weight.
        /// DomyslnaWagaPaczki starts at 0, and the setter gives no reason to expect any other
        /// value.
        /// </summary>
        public bool WagaZDokumentu
        {
            get { return wagaZDokumentu; }

            set
            {
                if (wagaZDokumentu == value)
                    return;

                wagaZDokumentu = value;

                OnPropertyChanged(ArgumentyZmian.WagaZDokumentu);
            }
        }

        /// <summary>
        /// The value is stored exactly as given, with no range check. Zero or negative numbers are
        /// accepted here, as they are for the three dimensions and the package count below.
        /// </summary>
        public int DomyslnaWagaPaczki
        {
            get { return domyslnaWagaPaczki; }

            set
            {
                if (domyslnaWagaPaczki == value)
                    return;

                domyslnaWagaPaczki = value;

                OnPropertyChanged(ArgumentyZmian.DomyslnaWagaPaczki);
            }
        }

        public TypPaczkiDhl24 DomyslnyTypPaczki
        {
            get { return domyslnyTypPaczki; }

            set
            {
                if (domyslnyTypPaczki == value)
                    return;

                domyslnyTypPaczki = value;

                OnPropertyChanged(ArgumentyZmian.DomyslnyTypPaczki);
            }
        }

        public int DomyslnaDlugosc
        {
            get { return domyslnaDlugosc; }

            set
            {
                if (domyslnaDlugosc == value)
                    return;

                domyslnaDlugosc = value;

                OnPropertyChanged(ArgumentyZmian.DomyslnaDlugosc);
            }
        }

        public int DomyslnaSzerokosc
        {
            get { return domyslnaSzerokosc; }

            set
            {
                if (domyslnaSzerokosc == value)
                    return;

                domyslnaSzerokosc = value;

                OnPropertyChanged(ArgumentyZmian.DomyslnaSzerokosc);
            }
        }

        public int DomyslnaWysokosc
        {
            get { return domyslnaWysokosc; }

            set
            {
                if (domyslnaWysokosc == value)
                    return;

                domyslnaWysokosc = value;

                OnPropertyChanged(ArgumentyZmian.DomyslnaWysokosc);
            }
        }

        public bool DomyslnyNiestandard
        {
            get { return domyslnyNiestandard; }

            set
            {
                if (domyslnyNiestandard == value)
                    return;

                domyslnyNiestandard = value;

                OnPropertyChanged(ArgumentyZmian.DomyslnyNiestandard);
            }
        }

        /// <summary>
        /// The constructor sets this to 1. Like the other integer settings, it accepts 0 or
        /// negative values without complaint.
        /// </summary>
        public int DomyslnaLiczbaOpakowan
        {
            get { return domyslnaLiczbaOpakowan; }

            set
            {
                if (domyslnaLiczbaOpakowan == value)
                    return;

                domyslnaLiczbaOpakowan = value;

                OnPropertyChanged(ArgumentyZmian.DomyslnaLiczbaOpakowan);
            }
        }

        /// <summary>
        /// decimal.Equals compares numeric value, not scale. Setting 100.00m when 100m is stored
        /// returns early and raises nothing, and the stored value keeps its original scale of 100.
        /// </summary>
        public decimal DomyslnaKwotaUbezpieczenia
        {
            get { return domyslnaKwotaUbezpieczenia; }

            set
            {
                if (decimal.Equals(domyslnaKwotaUbezpieczenia, value))
                    return;

                domyslnaKwotaUbezpieczenia = value;

                OnPropertyChanged(ArgumentyZmian.DomyslnaKwotaUbezpieczenia);
            }
        }

        /// <summary>
        /// This flag and ZwiekszajUbezpieczenieDoKwotyPobrania are independent of each other and of
        /// DomyslnaKwotaUbezpieczenia. No setter here adjusts one when another changes.
        /// </summary>
        public bool UbezpieczenieZWartosci
        {
            get { return ubezpieczenieZWartosci; }

            set
            {
                if (ubezpieczenieZWartosci == value)
                    return;

                ubezpieczenieZWartosci = value;

                OnPropertyChanged(ArgumentyZmian.UbezpieczenieZWartosci);
            }
        }

        public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get { return zwiekszajUbezpieczenieDoKwotyPobrania; }

            set
            {
                if (zwiekszajUbezpieczenieDoKwotyPobrania == value)
                    return;

                zwiekszajUbezpieczenieDoKwotyPobrania = value;

                OnPropertyChanged(ArgumentyZmian.ZwiekszajUbezpieczenieDoKwotyPobrania);
            }
        }

        /// <summary>
        /// The country code is compared ordinally, so changing "pl" to "PL" counts as a change and
        /// raises the event. The text is stored without normalizing case or checking its length.
        /// </summary>
        public string DomyslnyKodKraju
        {
            get { return domyslnyKodKraju; }

            set
            {
                if (string.Equals(domyslnyKodKraju, value, StringComparison.Ordinal))
                    return;

                domyslnyKodKraju = value;

                OnPropertyChanged(ArgumentyZmian.DomyslnyKodKraju);
            }
        }

        /// <summary>
        /// The fixed cost-centre text follows the same ordinal, null-sensitive comparison as the
        /// other string settings.
        /// </summary>
        public string StalyMpk
        {
            get { return stalyMpk; }

            set
            {
                if (string.Equals(stalyMpk, value, StringComparison.Ordinal))
                    return;

                stalyMpk = value;

                OnPropertyChanged(ArgumentyZmian.StalyMpk);
            }
        }

        public bool DodajNumerDokumentuDoMpk
        {
            get { return dodajNumerDokumentuDoMpk; }

            set
            {
                if (dodajNumerDokumentuDoMpk == value)
                    return;

                dodajNumerDokumentuDoMpk = value;

                OnPropertyChanged(ArgumentyZmian.DodajNumerDokumentuDoMpk);
            }
        }

        public bool DodajNumerZrodlowyDoMpk
        {
            get { return dodajNumerZrodlowyDoMpk; }

            set
            {
                if (dodajNumerZrodlowyDoMpk == value)
                    return;

                dodajNumerZrodlowyDoMpk = value;

                OnPropertyChanged(ArgumentyZmian.DodajNumerZrodlowyDoMpk);
            }
        }

        public bool DodajNumerFinalnyDoMpk
        {
            get { return dodajNumerFinalnyDoMpk; }

            set
            {
                if (dodajNumerFinalnyDoMpk == value)
                    return;

                dodajNumerFinalnyDoMpk = value;

                OnPropertyChanged(ArgumentyZmian.DodajNumerFinalnyDoMpk);
            }
        }

        /// <summary>
        /// The static object.Equals returns true when both values are null, and otherwise calls the
        /// list's own Equals, which for List&lt;T&gt; is reference identity. Assigning a different
        /// list with identical items therefore still raises the event. Adding items to or removing
        /// items from the existing list raises nothing, so subscribers never hear of in-place
        /// edits.
        /// </summary>
        public List<PoleWlasneSubiektGT> PolaWlasneWstawianeDoOpisu
        {
            get { return polaWlasneWstawianeDoOpisu; }

            set
            {
                if (Equals(polaWlasneWstawianeDoOpisu, value))
                    return;

                polaWlasneWstawianeDoOpisu = value;

                OnPropertyChanged(ArgumentyZmian.PolaWlasneWstawianeDoOpisu);
            }
        }

        /// <summary>
        /// This uses the same reference comparison as PolaWlasneWstawianeDoOpisu. Only replacing
        /// the whole list notifies subscribers.
        /// </summary>
        public List<AtrybutSubiektGtBase> AtrybutyDoKomentarza
        {
            get { return atrybutyDoKomentarza; }

            set
            {
                if (Equals(atrybutyDoKomentarza, value))
                    return;

                atrybutyDoKomentarza = value;

                OnPropertyChanged(ArgumentyZmian.AtrybutyDoKomentarza);
            }
        }

        /// <summary>
        /// The reference comparison means an in-place edit of this list notifies no one. Only
        /// assigning a different list instance does.
        /// </summary>
        public List<AtrybutSubiektGtBase> AtrybutyDoReferencji
        {
            get { return atrybutyDoReferencji; }

            set
            {
                if (Equals(atrybutyDoReferencji, value))
                    return;

                atrybutyDoReferencji = value;

                OnPropertyChanged(ArgumentyZmian.AtrybutyDoReferencji);
            }
        }

        /// <summary>
        /// This list has the same reference-identity rule as the other list properties. Assigning
        /// null is stored as a change if a list was held.
        /// </summary>
        public List<AtrybutSubiektGtBase> AtrybutyDoMpk
        {
            get { return atrybutyDoMpk; }

            set
            {
                if (Equals(atrybutyDoMpk, value))
                    return;

                atrybutyDoMpk = value;

                OnPropertyChanged(ArgumentyZmian.AtrybutyDoMpk);
            }
        }

        /// <summary>
        /// This is the last of the five list settings. Like the others, it is created empty by the
        /// constructor and compared by reference in the setter.
        /// </summary>
        public List<AtrybutSubiektGtBase> AtrybutyDoZawartosci
        {
            get { return atrybutyDoZawartosci; }

            set
            {
                if (Equals(atrybutyDoZawartosci, value))
                    return;

                atrybutyDoZawartosci = value;

                OnPropertyChanged(ArgumentyZmian.AtrybutyDoZawartosci);
            }
        }

        /// <summary>
        /// Returns whatever DeSerializeObject yields for the fixed file name and location. When
        /// that is null, the null-coalescing operator substitutes a new object with the constructor
        /// defaults, so this method never returns null.
        /// </summary>
        public static SubiektDoDhl24Ustawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<SubiektDoDhl24Ustawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SubiektDoDhl24Ustawienia();
        }

        /// <summary>
        /// This is an instance-level accessor for the static file name. It returns whatever
        /// NAZWA_PLIKU holds at the moment of the call.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// Writes this instance, including all five lists, to the same file name and location that
        /// Odczytaj reads from. The pair therefore shares one stored file.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// Backing fields, one for each property. Code in this class that assigned a field directly
        /// would skip the equality check and the PropertyChanged notification that the setters
        /// perform.
        /// </summary>
        private TypUslugiDhl24 domyslnyTypUslugi;
        private TypUslugiDhl24 domyslnyTypUslugiZagranicznej;
        private bool potwierdzeniePrzyDoreczeniu;
        private bool informacjaPrzedDoreczeniem;
        private bool informacjaPrzedDoreczeniemTylkoDlaUslugiKrajowej;
        private bool preawizacja;
        private string stalyOpisZawartosci;
        private bool dodajNumerDokumentuDoOpisuZawartosci;
        private bool dodajNumerZrodlowyDoOpisuZawartosci;
        private bool dodajNumerKoncowyDoOpisuZawartosci;
        private bool dodajNumerOryginaluDoOpisuZawartosci;
        private string stalyKomentarz;
        private bool dodajNumerDokumentuDoKomentarza;
        private bool dodajNumerZrodlowyDoKomentarza;
        private bool dodajNumerKoncowyDoKomentarza;
        private bool dodajNumerOryginaluDoKomentarza;
        private bool dodajNumerDokumentuDoReferencji;
        private bool dodajNumerZrodlowyDoReferencji;
        private bool dodajNumerFinalnyDoReferencji;
        private bool dodajNumerOryginaluDoReferencji;
        private string stalaReferencja;
        private string poczatekZakresuOdbioru;
        private string koniecZakresuOdbioru;
        private bool wagaZDokumentu;
        private int domyslnaWagaPaczki;
        private TypPaczkiDhl24 domyslnyTypPaczki;
        private int domyslnaDlugosc;
        private int domyslnaSzerokosc;
        private int domyslnaWysokosc;
        private bool domyslnyNiestandard;
        private int domyslnaLiczbaOpakowan;
        private decimal domyslnaKwotaUbezpieczenia;
        private bool ubezpieczenieZWartosci;
        private bool zwiekszajUbezpieczenieDoKwotyPobrania;
        private string domyslnyKodKraju;
        private string stalyMpk;
        private bool dodajNumerDokumentuDoMpk;
        private bool dodajNumerZrodlowyDoMpk;
        private bool dodajNumerFinalnyDoMpk;
        private List<PoleWlasneSubiektGT> polaWlasneWstawianeDoOpisu;
        private List<AtrybutSubiektGtBase> atrybutyDoKomentarza;
        private List<AtrybutSubiektGtBase> atrybutyDoReferencji;
        private List<AtrybutSubiektGtBase> atrybutyDoMpk;
        private List<AtrybutSubiektGtBase> atrybutyDoZawartosci;

        /// <summary>
        /// Holds the combined delegate of all current subscribers, and null means nobody is
        /// subscribed. NonSerialized keeps subscriber objects out of serialized data, so saving the
        /// settings never tries to serialize whatever listens to them.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChangedHandler;

        /// <summary>
        /// Custom accessors are used instead of a field-like event so that the backing field can
        /// carry NonSerialized, and so that each subscription change is atomic without taking a
        /// lock.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // The snapshot taken here is the starting point of the compare-and-swap loop. It
                // is refreshed from CompareExchange's result whenever another thread wins the
                // race.
                var propertyChanged = propertyChangedHandler;

                PropertyChangedEventHandler propertyChangedEventHandler;

                do
                {
                    propertyChangedEventHandler = propertyChanged;

                    // Delegates are immutable, so Combine builds a new delegate and never alters
                    // the snapshot that another thread may be invoking. Combining with a null
                    // value returns the snapshot unchanged.
                    var newHandler =
                        (PropertyChangedEventHandler) Delegate.Combine(propertyChangedEventHandler, value);

                    // CompareExchange publishes the new delegate only if the field still holds the
                    // snapshot, and it returns the value it found. Example: with A stored, thread
                    // 1 adds B while thread 2 adds C. One thread stores A+B; the other finds A+B
                    // instead of A, retries from it and stores A+B+C, so no subscription is lost.
                    propertyChanged = Interlocked.CompareExchange(ref propertyChangedHandler, newHandler, propertyChangedEventHandler);
                } while (propertyChanged != propertyChangedEventHandler);
            }
            // Removal uses the same retry loop, so it is just as atomic as adding and can run
            // concurrently with adds and raises.
            remove
            {
                var propertyChanged = propertyChangedHandler;

                PropertyChangedEventHandler propertyChangedEventHandler;

                do
                {
                    propertyChangedEventHandler = propertyChanged;

                    // Delegate.Remove drops the last occurrence of the given handler, so a handler
                    // added twice must be removed twice to stop receiving events. Removing a
                    // handler that was never added returns the snapshot unchanged, and removing
                    // the only handler yields null.
                    var newHandler =
                        (PropertyChangedEventHandler) Delegate.Remove(propertyChangedEventHandler, value);

                    propertyChanged = Interlocked.CompareExchange(ref propertyChangedHandler, newHandler, propertyChangedEventHandler);
                } while (propertyChanged != propertyChangedEventHandler);
            }
        }

        /// <summary>
        /// Every setter calls this after storing its new value. The argument object comes prepared
        /// from ArgumentyZmian, so raising an event allocates no new arguments.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The field is copied to a local first, so the null check and the call use the same
            // delegate. A concurrent remove that empties the field after the copy cannot cause a
            // NullReferenceException here, though a handler removed at that moment may still
            // receive this one notification.
            PropertyChangedEventHandler propertyChanged = propertyChangedHandler;

            // Handlers run synchronously on the setter's thread. An exception from one of them
            // propagates out of the property setter after the new value is already stored, and
            // handlers later in the list are not called.
            propertyChanged?.Invoke(this, eventArgs);
        }
    }
}
