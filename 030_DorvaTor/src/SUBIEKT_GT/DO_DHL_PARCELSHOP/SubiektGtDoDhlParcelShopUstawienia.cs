/*
 * Holds the settings that govern how Subiekt GT documents are turned into DHL ParcelShop
 * shipments, as a serializable object that bound views can edit. Every property follows the same
 * pattern: the setter compares the new value with the stored one, returns early if they are equal,
 * and otherwise stores it and raises PropertyChanged with an event-args object taken from
 * Ustawienia. The constructor sets a few non-zero defaults, and every other field starts at its
 * type default. GetNazwaPliku supplies the file name the object is saved under. The change event's
 * backing field is excluded from serialization, so a restored copy starts with no listeners.
 */
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.DO_DHL_PARCELSHOP
{
    /// <summary>
    /// KLASA ADAPTER DHL PARCELSHOP
    /// UMOŻLIWIA MAPOWANIE POMIĘDZY INTERNEJ STRUKTURĄ MODELU A WYŚWIETLANIEM I EDYTOWANIEM USTAWIEŃ
    /// </summary>
    [System.Serializable]
    public class SubiektGtDoDhlParcelShopUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// Public, static and not readonly, so any code can reassign it, and the new name then
        /// applies to every instance through GetNazwaPliku.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_gt_dhl_parcelshop_ustawienia.xml";

        /// <summary>
        /// Assigning through the properties raises PropertyChanged, but no handler can be attached
        /// yet, so these calls only store values. Fields not set here keep their type defaults: the
        /// flags start false, the strings null and the numbers 0. For example, DomyslnaWaga starts
        /// at 0 and StalyMpk at null.
        /// </summary>
        public SubiektGtDoDhlParcelShopUstawienia()
        {
            DomyslnyTypPaczki = TypPaczkiDhlParcelShop.Paczka;
            WagaZDokumentu = true;
            StalaKwotaUbezpieczenia = true;
            DodajNumerDokumentuDoReferencji = true;
            // The list starts empty rather than null, so items can be added straight away. The
            // setter still accepts any list later, including null.
            PolaWlasneZNumeremParcelShop = new List<PoleWlasneSubiektGT>();
        }

        /*POCZĄTEK ZAKRESU NUMERÓW PARCELSHOP*/
        private string poczatekZakresuOdbioru;

        /// <summary>
        /// The start and end of the range are separate strings, and nothing here compares them, so
        /// an end below the start or an empty bound is stored exactly as given.
        /// </summary>
        public string PoczatekZakresuOdbioru
        {
            get { return poczatekZakresuOdbioru; }
            set
            {
                // An ordinal comparison is case-sensitive and treats null and the empty string as
                // different. Changing "abc" to "ABC", or null to "", raises the event, while
                // setting null over null does not. The same rule holds for every string setter in
                // the class.
                if (string.Equals(poczatekZakresuOdbioru, value, System.StringComparison.Ordinal)) return;
                poczatekZakresuOdbioru = value;
                // OnPropertyChanged takes a PropertyChangedEventArgs, so each entry of Ustawienia
                // used here is such an object, and the class reuses it instead of building new
                // arguments for every change.
                OnPropertyChanged(Ustawienia.PoczatekZakresuOdbioru);
            }
        }

        /*KONIEC ZAKRESU NUMERÓW PARCELSHOP*/
        private string koniecZakresuOdbioru;

        /// <summary>
        /// A change to the end bound notifies independently of the start bound, so a listener sees
        /// two separate events when both are edited.
        /// </summary>
        public string KoniecZakresuOdbioru
        {
            get { return koniecZakresuOdbioru; }
            set
            {
                if (string.Equals(koniecZakresuOdbioru, value, System.StringComparison.Ordinal)) return;
                koniecZakresuOdbioru = value;
                OnPropertyChanged(Ustawienia.KoniecZakresuOdbioru);
            }
        }

        /*NUMER PARCELSHOP Z NAZWY ODBIORCY*/
        private bool numerParcelShopZNazwyOdbiorcy;

        /// <summary>
        /// The three sources of the ParcelShop number (recipient name, remarks and custom field)
        /// are independent flags, all false after construction. The setters allow any combination,
        /// including all three at once.
        /// </summary>
        public bool NumerParcelShopZNazwyOdbiorcy
        {
            get { return numerParcelShopZNazwyOdbiorcy; }
            set
            {
                // Bool setters return early on an unchanged value, so assigning true over true
                // raises nothing, and only a real flip notifies listeners.
                if (numerParcelShopZNazwyOdbiorcy == value) return;
                numerParcelShopZNazwyOdbiorcy = value;
                OnPropertyChanged(Ustawienia.NumerParcelShopZNazwyOdbiorcy);
            }
        }

        /*REGEX NUMER PARCELSHOP Z NAZWY ODBIORCY*/
        private string numerParcelShopZNazwyOdbiorcyRegex;

        /// <summary>
        /// The pattern is kept as plain text. This class neither compiles nor checks it, so any
        /// string, including null or an unparsable pattern, is stored like any other value.
        /// </summary>
        public string NumerParcelShopZNazwyOdbiorcyRegex
        {
            get { return numerParcelShopZNazwyOdbiorcyRegex; }
            set
            {
                if (string.Equals(numerParcelShopZNazwyOdbiorcyRegex, value, System.StringComparison.Ordinal)) return;
                numerParcelShopZNazwyOdbiorcyRegex = value;
                OnPropertyChanged(Ustawienia.NumerParcelShopZNazwyOdbiorcyRegex);
            }
        }

        /*NUMER PARCELSHOP Z UWAG*/
        private bool numerParcelShopZUwag;

        /// <summary>
        /// Switching this flag does not touch the pattern below, so turning it off keeps the
        /// pattern stored for later.
        /// </summary>
        public bool NumerParcelShopZUwag
        {
            get { return numerParcelShopZUwag; }
            set
            {
                if (numerParcelShopZUwag == value) return;
                numerParcelShopZUwag = value;
                OnPropertyChanged(Ustawienia.NumerParcelShopZUwag);
            }
        }

        /*NUMER PARCELSHOP Z UWAG REGEX*/
        private string numerParcelShopZUwagRegex;

        public string NumerParcelShopZUwagRegex
        {
            get { return numerParcelShopZUwagRegex; }
            set
            {
                if (string.Equals(numerParcelShopZUwagRegex, value, System.StringComparison.Ordinal)) return;
                numerParcelShopZUwagRegex = value;
                OnPropertyChanged(Ustawienia.NumerParcelShopZUwagRegex);
            }
        }

        /*NUMER PARCELSHOP Z POLA WŁASNEGO*/
        private bool numerParcelShopZPolaWlasnego;

        /// <summary>
        /// This flag, its pattern and the list of custom fields are three separate properties, and
        /// each raises its own notification.
        /// </summary>
        public bool NumerParcelShopZPolaWlasnego
        {
            get { return numerParcelShopZPolaWlasnego; }
            set
            {
                if (numerParcelShopZPolaWlasnego == value) return;
                numerParcelShopZPolaWlasnego = value;
                OnPropertyChanged(Ustawienia.NumerParcelShopZPolaWlasnego);
            }
        }

        /*NUMER PARCELSHOP Z POLA WŁASNEGO - REGEX*/
        private string numerParcelShopZPolaWlasnegoRegex;

        public string NumerParcelShopZPolaWlasnegoRegex
        {
            get { return numerParcelShopZPolaWlasnegoRegex; }
            set
            {
                if (string.Equals(numerParcelShopZPolaWlasnegoRegex, value, System.StringComparison.Ordinal)) return;
                numerParcelShopZPolaWlasnegoRegex = value;
                OnPropertyChanged(Ustawienia.NumerParcelShopZPolaWlasnegoRegex);
            }
        }

        /*PRZECHOWUJE LISTĘ PÓL WŁASNYCH DOKUMENTU SUBIEKT GT*/
        private List<PoleWlasneSubiektGT> polaWlasneZNumeremParcelShop;

        /// <summary>
        /// Equals on two lists compares references, because List does not override it. Assigning a
        /// different list with identical items raises the event. Adding items to the current list,
        /// or removing them, raises nothing.
        /// </summary>
        public List<PoleWlasneSubiektGT> PolaWlasneZNumeremParcelShop
        {
            get { return polaWlasneZNumeremParcelShop; }
            set
            {
                if (Equals(polaWlasneZNumeremParcelShop, value)) return;
                polaWlasneZNumeremParcelShop = value;
                OnPropertyChanged(Ustawienia.PolaWlasneZNumeremParcelShop);
            }
        }

        /*UBEZPIECZENIE Z WARTOŚCI DOKUMENTU*/
        private bool ubezpieczenieZWartosciDokumentu;

        /// <summary>
        /// Insurance from the document value and the fixed-amount flag are separate. After
        /// construction the fixed amount is on and the document value is off, and nothing here
        /// prevents both from being on.
        /// </summary>
        public bool UbezpieczenieZWartosciDokumentu
        {
            get { return ubezpieczenieZWartosciDokumentu; }
            set
            {
                if (ubezpieczenieZWartosciDokumentu == value) return;
                ubezpieczenieZWartosciDokumentu = value;
                OnPropertyChanged(Ustawienia.UbezpieczenieZWartosciDokumentu);
            }
        }

        /*STAŁA KWOTA UBEZPIECZENIA*/
        private bool stalaKwotaUbezpieczenia;

        public bool StalaKwotaUbezpieczenia
        {
            get { return stalaKwotaUbezpieczenia; }
            set
            {
                if (stalaKwotaUbezpieczenia == value) return;
                stalaKwotaUbezpieczenia = value;
                OnPropertyChanged(Ustawienia.StalaKwotaUbezpieczenia);
            }
        }

        /*DOMYŚLNE UBEZPIECZENIE*/
        private decimal domyslneUbezpieczenie;

        /// <summary>
        /// The constructor leaves this at 0m.
        /// </summary>
        public decimal DomyslneUbezpieczenie
        {
            get { return domyslneUbezpieczenie; }
            set
            {
                // decimal.Equals compares numeric value and not scale, so replacing 10.0m with
                // 10.00m counts as no change and raises no event.
                if (decimal.Equals(domyslneUbezpieczenie, value)) return;
                domyslneUbezpieczenie = value;
                OnPropertyChanged(Ustawienia.DomyslneUbezpieczenie);
            }
        }

        /*PREAWIZACJA PRZESYŁKI*/
        private bool preawizacja;

        /// <summary>
        /// Starts false, because the constructor leaves it unset.
        /// </summary>
        public bool Preawizacja
        {
            get { return preawizacja; }
            set
            {
                if (preawizacja == value) return;
                preawizacja = value;
                OnPropertyChanged(Ustawienia.Preawizacja);
            }
        }

        /*STAŁY MPK PRZESYŁKI*/
        private string stalyMpk;

        /// <summary>
        /// The fixed MPK text and the three flags below are independent properties, and setting one
        /// never changes the others.
        /// </summary>
        public string StalyMpk
        {
            get { return stalyMpk; }
            set
            {
                if (string.Equals(stalyMpk, value, System.StringComparison.Ordinal)) return;
                stalyMpk = value;
                OnPropertyChanged(Ustawienia.StalyMpk);
            }
        }

        /*DODAJ NUMER DOKUMENTU DO LOCALNEGO MPK PRZESYŁKI*/
        private bool dodajNumerDokumentuDoMpk;

        /// <summary>
        /// The MPK, reference and content-description groups each have their own add-number flags.
        /// Of all of them, the constructor turns on only DodajNumerDokumentuDoReferencji.
        /// </summary>
        public bool DodajNumerDokumentuDoMpk
        {
            get { return dodajNumerDokumentuDoMpk; }
            set
            {
                if (dodajNumerDokumentuDoMpk == value) return;
                dodajNumerDokumentuDoMpk = value;
                OnPropertyChanged(Ustawienia.DodajNumerDokumentuDoMpk);
            }
        }

        /*DODAJ NUMER ZRODLOWY DO LOCALNEGO MPK PRZESYŁKI*/
        private bool dodajNumerZrodlowyDoMpk;

        public bool DodajNumerZrodlowyDoMpk
        {
            get { return dodajNumerZrodlowyDoMpk; }
            set
            {
                if (dodajNumerZrodlowyDoMpk == value) return;
                dodajNumerZrodlowyDoMpk = value;
                OnPropertyChanged(Ustawienia.DodajNumerZrodlowyDoMpk);
            }
        }

        /*DODAJ NUMER FINALNY (KOŃCOWY) DO LOCALNEGO MPK PRZESYŁKI*/
        private bool dodajNumerFinalnyDoMpk;

        public bool DodajNumerFinalnyDoMpk
        {
            get { return dodajNumerFinalnyDoMpk; }
            set
            {
                if (dodajNumerFinalnyDoMpk == value) return;
                dodajNumerFinalnyDoMpk = value;
                OnPropertyChanged(Ustawienia.DodajNumerFinalnyDoMpk);
            }
        }

        /*DODAJ NUMER DOKUMENTU DO REFERENCJI PRZESYŁKI*/
        private bool dodajNumerDokumentuDoReferencji;

        /// <summary>
        /// This is the only add-number flag that starts true.
        /// </summary>
        public bool DodajNumerDokumentuDoReferencji
        {
            get { return dodajNumerDokumentuDoReferencji; }
            set
            {
                if (dodajNumerDokumentuDoReferencji == value) return;
                dodajNumerDokumentuDoReferencji = value;
                OnPropertyChanged(Ustawienia.DodajNumerDokumentuDoReferencji);
            }
        }

        /*DODAJ NUMER ZRÓDŁOWY DO REFERENCJI PRZESYŁKI*/
        private bool dodajNumerZrodlowyDoReferencji;

        public bool DodajNumerZrodlowyDoReferencji
        {
            get { return dodajNumerZrodlowyDoReferencji; }
            set
            {
                if (dodajNumerZrodlowyDoReferencji == value) return;
                dodajNumerZrodlowyDoReferencji = value;
                OnPropertyChanged(Ustawienia.DodajNumerZrodlowyDoReferencji);
            }
        }

        /*DODAJ NUMER FINALNY (KOŃCOWY) DO REFERENCJI PRZESYŁKI*/
        private bool dodajNumerFinalnyDoReferencji;

        public bool DodajNumerFinalnyDoReferencji
        {
            get { return dodajNumerFinalnyDoReferencji; }
            set
            {
                if (dodajNumerFinalnyDoReferencji == value) return;
                dodajNumerFinalnyDoReferencji = value;
                OnPropertyChanged(Ustawienia.DodajNumerFinalnyDoReferencji);
            }
        }

        /*STAŁY OPIS ZAWARTOŚCI*/
        private string stalyOpisZawartosci;

        /// <summary>
        /// Starts null, which the ordinal check treats as different from an empty description.
        /// </summary>
        public string StalyOpisZawartosci
        {
            get { return stalyOpisZawartosci; }
            set
            {
                if (string.Equals(stalyOpisZawartosci, value, System.StringComparison.Ordinal)) return;
                stalyOpisZawartosci = value;
                OnPropertyChanged(Ustawienia.StalyOpisZawartosci);
            }
        }

        /*DODAJ NUMER DOKUMENTU DO OPISU PRZESYŁKI*/
        private bool dodajNumerDokumentuDoOpisuZawartosci;

        public bool DodajNumerDokumentuDoOpisuZawartosci
        {
            get { return dodajNumerDokumentuDoOpisuZawartosci; }
            set
            {
                if (dodajNumerDokumentuDoOpisuZawartosci == value) return;
                dodajNumerDokumentuDoOpisuZawartosci = value;
                OnPropertyChanged(Ustawienia.DodajNumerDokumentuDoOpisuZawartosci);
            }
        }

        /*DODAJ NUMER ZRÓDŁOWY DO OPISU PRZESYŁKI*/
        private bool dodajNumerZrodlowyDoOpisuZawartosci;

        public bool DodajNumerZrodlowyDoOpisuZawartosci
        {
            get { return dodajNumerZrodlowyDoOpisuZawartosci; }
            set
            {
                if (dodajNumerZrodlowyDoOpisuZawartosci == value) return;
                dodajNumerZrodlowyDoOpisuZawartosci = value;
                OnPropertyChanged(Ustawienia.DodajNumerZrodlowyDoOpisuZawartosci);
            }
        }

        /*DODAJ NUMER FINALNY (KOŃCOWY) DO OPISU PRZESYŁKI*/
        private bool dodajNumerKoncowyDoOpisuZawartosci;

        /// <summary>
        /// This flag is named Koncowy, while the matching MPK and reference flags are named
        /// Finalny. It notifies through its own Ustawienia entry,
        /// DodajNumerKoncowyDoOpisuZawartosci.
        /// </summary>
        public bool DodajNumerKoncowyDoOpisuZawartosci
        {
            get { return dodajNumerKoncowyDoOpisuZawartosci; }
            set
            {
                if (dodajNumerKoncowyDoOpisuZawartosci == value) return;
                dodajNumerKoncowyDoOpisuZawartosci = value;
                OnPropertyChanged(Ustawienia.DodajNumerKoncowyDoOpisuZawartosci);
            }
        }

        /*DODAJ NUMER ORYGINAŁU DO OPISU PRZESYŁKI*/
        private bool dodajNumerOryginaluDoOpisuZawartosci;

        public bool DodajNumerOryginaluDoOpisuZawartosci
        {
            get { return dodajNumerOryginaluDoOpisuZawartosci; }
            set
            {
                if (dodajNumerOryginaluDoOpisuZawartosci == value) return;
                dodajNumerOryginaluDoOpisuZawartosci = value;
                OnPropertyChanged(Ustawienia.DodajNumerOryginaluDoOpisuZawartosci);
            }
        }

        /*USUWAJ WARTOŚĆ LICZBOWĄ ZNALEZIONĄ W NAZWIE PRODUKTU*/
        private bool usuwajWartoscZNazwy;

        /// <summary>
        /// The switch and its removal pattern are stored separately, so enabling the switch with a
        /// null pattern is accepted here.
        /// </summary>
        public bool UsuwajWartoscZNazwy
        {
            get { return usuwajWartoscZNazwy; }
            set
            {
                if (usuwajWartoscZNazwy == value) return;
                usuwajWartoscZNazwy = value;
                OnPropertyChanged(Ustawienia.UsuwajWartoscZNazwy);
            }
        }

        /*REGEX WARTOSCI DO USUNIĘCIA ZNALEZIONE W NAZWIE PRODUKTU*/
        private string wartoscDoUsunieciaZNazwyRegex;

        public string WartoscDoUsunieciaZNazwyRegex
        {
            get { return wartoscDoUsunieciaZNazwyRegex; }
            set
            {
                if (string.Equals(wartoscDoUsunieciaZNazwyRegex, value, System.StringComparison.Ordinal)) return;
                wartoscDoUsunieciaZNazwyRegex = value;
                OnPropertyChanged(Ustawienia.WartoscDoUsunieciaZNazwyRegex);
            }
        }

        /*WAGA PRZESYŁKI Z WAGI DOKUMENTU*/
        private bool wagaZDokumentu;

        /// <summary>
        /// This starts true and WstawiajWageDomyslna starts false, and the setters do not enforce
        /// that only one of the two is on.
        /// </summary>
        public bool WagaZDokumentu
        {
            get { return wagaZDokumentu; }
            set
            {
                if (wagaZDokumentu == value) return;
                wagaZDokumentu = value;
                OnPropertyChanged(Ustawienia.WagaZDokumentu);
            }
        }

        /*WSTAWIAJ WAGĘ DOMYŚLNĄ*/
        private bool wstawiajWageDomyslna;

        public bool WstawiajWageDomyslna
        {
            get { return wstawiajWageDomyslna; }
            set
            {
                if (wstawiajWageDomyslna == value) return;
                wstawiajWageDomyslna = value;
                OnPropertyChanged(Ustawienia.WstawiajWageDomyslna);
            }
        }

        /*DOMYŚLNA WAGA DO PRZESYŁKI*/
        private int domyslnaWaga;

        /// <summary>
        /// The weight and the three dimensions are plain ints, and any value, including 0 or a
        /// negative number, is stored as given. The setter only filters out repeats.
        /// </summary>
        public int DomyslnaWaga
        {
            get { return domyslnaWaga; }
            set
            {
                if (domyslnaWaga == value) return;
                domyslnaWaga = value;
                OnPropertyChanged(Ustawienia.DomyslnaWaga);
            }
        }

        /*DOMYŚLNA DŁUGOŚC DO PRZESYŁKI*/
        private int domyslnaDlugosc;

        public int DomyslnaDlugosc
        {
            get { return domyslnaDlugosc; }
            set
            {
                if (domyslnaDlugosc == value) return;
                domyslnaDlugosc = value;
                OnPropertyChanged(Ustawienia.DomyslnaDlugosc);
            }
        }

        /*DOMYŚLNA SZEROKOŚĆ DO PRZESYŁKI*/
        private int domyslnaSzerokosc;

        public int DomyslnaSzerokosc
        {
            get { return domyslnaSzerokosc; }
            set
            {
                if (domyslnaSzerokosc == value) return;
                domyslnaSzerokosc = value;
                OnPropertyChanged(Ustawienia.DomyslnaSzerokosc);
            }
        }

        /*DOMYŚLNA WYSOKOŚĆ DO PRZESYŁKI*/
        private int domyslnaWysokosc;

        public int DomyslnaWysokosc
        {
            get { return domyslnaWysokosc; }
            set
            {
                if (domyslnaWysokosc == value) return;
                domyslnaWysokosc = value;
                OnPropertyChanged(Ustawienia.DomyslnaWysokosc);
            }
        }

        /*DOMYŚLNY TYP PRZESYŁKI*/
        private TypPaczkiDhlParcelShop domyslnyTypPaczki;

        /// <summary>
        /// The constructor sets this to Paczka explicitly instead of relying on the enum's zero
        /// value. Because C# enums accept any value of their underlying type, a number outside the
        /// named members can also be stored here.
        /// </summary>
        public TypPaczkiDhlParcelShop DomyslnyTypPaczki
        {
            get { return domyslnyTypPaczki; }
            set
            {
                if (domyslnyTypPaczki == value) return;
                domyslnyTypPaczki = value;
                OnPropertyChanged(Ustawienia.DomyslnyTypPaczki);
            }
        }

        /*DOMYŚLNY NR DOMU*/
        private string domyslnyNumerDomu;

        /// <summary>
        /// Starts null, so no default house number exists until one is assigned.
        /// </summary>
        public string DomyslnyNumerDomu
        {
            get { return domyslnyNumerDomu; }
            set
            {
                if (string.Equals(domyslnyNumerDomu, value, System.StringComparison.Ordinal)) return;
                domyslnyNumerDomu = value;
                OnPropertyChanged(Ustawienia.DomyslnyNumerDomu);
            }
        }

        /*ZWRACA NAZWĘ PLIKU*/
        public string GetNazwaPliku()
        {
            // This reads the static field on each call, so the result reflects the current
            // NAZWA_PLIKU rather than its value when the instance was created.
            return NAZWA_PLIKU;
        }

        /*IMPLEMENTACJA INTEFEJSU INotifyPropertyChanged*/
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /*WYWOŁANIE ZDARZENIA ZMIANY WŁASNOŚCI*/
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call skips raising the event when no handler is attached. That
            // is the usual state right after construction, and also after loading a saved copy,
            // because the event's field is marked NonSerialized.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
