/*
 * Holds user options for turning Subiekt GT documents into Delta Kurier shipments and keeps them
 * under one fixed file name in the settings location. Every property follows one pattern: a
 * private field, a getter, and a setter that returns early when the new value equals the old one
 * and otherwise stores it and raises PropertyChanged, so bound controls refresh only on real
 * changes. Odczytaj loads a saved instance or falls back to constructor defaults. Edits then go
 * through the setters, and Zapisz writes the whole object back under the same name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS;

namespace DorvaTor.SUBIEKT_GT.DO_DELTAKURIER
{
    /// <summary>
    /// Settings of the Subiekt GT to Delta Kurier converter: default parcel, insurance, the numbers
    /// put into the external number, MPK and content description, and the services ticked.
    /// </summary>
    [Serializable]
    public class SubiektGtDoDeltaUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by Odczytaj and Zapisz. Changing it makes reads look for a different file than
        /// earlier saves wrote, so previously saved options would not be loaded.
        /// </summary>
        public const string NAZWA_PLIKU = "subiekt_gt_delta_ustawienia.xml";

        /// <summary>
        /// Sets the non-default starting values of a fresh instance. Everything not assigned here
        /// keeps its CLR default, so dimensions and amounts start at 0, the remaining strings at
        /// null and every other flag at false.
        /// </summary>
        public SubiektGtDoDeltaUstawienia()
        {
            DomyslnyRodzajPaczki = RodzajPaczkiDelta.Koperta;
            // The fallback house number is the one-character string "." rather than null or empty,
            // so a fresh instance has a non-empty value here.
            DomyslnyNumerDomu = ".";
            WstawiajUbezpieczenieDomyslne = true;
            DodajNumerDokumentuDoNrZewn = true;
            DodajNumerDokumentuDoOpisuZawartosci = true;
            WstawiajWageZDeokumentu = true;
            DomyslnyKodKraju = "PL";
        }

        private RodzajPaczkiDelta _domyslnyRodzajPaczki;
        /// <summary>
        /// Equals(object, object) boxes both values and compares them by value for enums and
        /// numbers and by text for strings. Assigning "PL" over an existing "PL" therefore raises
        /// no event, while going from null to "" counts as a change.
        /// </summary>
        public RodzajPaczkiDelta DomyslnyRodzajPaczki { get => _domyslnyRodzajPaczki; set { if (Equals(_domyslnyRodzajPaczki, value)) return; _domyslnyRodzajPaczki = value; OnPropertyChanged(nameof(DomyslnyRodzajPaczki)); } }

        private int _domyslnaDlugosc;
        /// <summary>
        /// The three default dimensions are plain ints with no range check, so zero or negative
        /// values are stored as given.
        /// </summary>
        public int DomyslnaDlugosc { get => _domyslnaDlugosc; set { if (Equals(_domyslnaDlugosc, value)) return; _domyslnaDlugosc = value; OnPropertyChanged(nameof(DomyslnaDlugosc)); } }

        private int _domyslnaSzerokosc;
        public int DomyslnaSzerokosc { get => _domyslnaSzerokosc; set { if (Equals(_domyslnaSzerokosc, value)) return; _domyslnaSzerokosc = value; OnPropertyChanged(nameof(DomyslnaSzerokosc)); } }

        private int _domyslnaWysokosc;
        public int DomyslnaWysokosc { get => _domyslnaWysokosc; set { if (Equals(_domyslnaWysokosc, value)) return; _domyslnaWysokosc = value; OnPropertyChanged(nameof(DomyslnaWysokosc)); } }

        private decimal _domyslnaWaga;
        /// <summary>
        /// Decimal keeps a fractional weight such as 0.5 exact. It starts at 0.
        /// </summary>
        public decimal DomyslnaWaga { get => _domyslnaWaga; set { if (Equals(_domyslnaWaga, value)) return; _domyslnaWaga = value; OnPropertyChanged(nameof(DomyslnaWaga)); } }

        private bool _wstawiajWageDomyslna;
        /// <summary>
        /// This flag and WstawiajWageZDeokumentu are independent booleans that the class does not
        /// keep mutually exclusive. A fresh instance has only the document-weight one switched on.
        /// </summary>
        public bool WstawiajWageDomyslna { get => _wstawiajWageDomyslna; set { if (Equals(_wstawiajWageDomyslna, value)) return; _wstawiajWageDomyslna = value; OnPropertyChanged(nameof(WstawiajWageDomyslna)); } }

        private bool _wstawiajWageZDeokumentu;
        public bool WstawiajWageZDeokumentu { get => _wstawiajWageZDeokumentu; set { if (Equals(_wstawiajWageZDeokumentu, value)) return; _wstawiajWageZDeokumentu = value; OnPropertyChanged(nameof(WstawiajWageZDeokumentu)); } }

        private string _domyslnyKodKraju;
        /// <summary>
        /// Defaults to "PL" and is stored as given, with no check of case or length.
        /// </summary>
        public string DomyslnyKodKraju { get => _domyslnyKodKraju; set { if (Equals(_domyslnyKodKraju, value)) return; _domyslnyKodKraju = value; OnPropertyChanged(nameof(DomyslnyKodKraju)); } }

        private string _domyslnyNumerDomu;
        public string DomyslnyNumerDomu { get => _domyslnyNumerDomu; set { if (Equals(_domyslnyNumerDomu, value)) return; _domyslnyNumerDomu = value; OnPropertyChanged(nameof(DomyslnyNumerDomu)); } }

        private bool _ubezpieczenieZDokumentu;
        /// <summary>
        /// The document and default insurance flags are likewise independent. A fresh instance has
        /// the default one on and this one off, and DomyslnaKwotaUbezpieczenia starts at 0 because
        /// the constructor assigns no amount.
        /// </summary>
        public bool UbezpieczenieZDokumentu { get => _ubezpieczenieZDokumentu; set { if (Equals(_ubezpieczenieZDokumentu, value)) return; _ubezpieczenieZDokumentu = value; OnPropertyChanged(nameof(UbezpieczenieZDokumentu)); } }

        private bool _wstawiajUbezpieczenieDomyslne;
        public bool WstawiajUbezpieczenieDomyslne { get => _wstawiajUbezpieczenieDomyslne; set { if (Equals(_wstawiajUbezpieczenieDomyslne, value)) return; _wstawiajUbezpieczenieDomyslne = value; OnPropertyChanged(nameof(WstawiajUbezpieczenieDomyslne)); } }

        private decimal _domyslnaKwotaUbezpieczenia;
        public decimal DomyslnaKwotaUbezpieczenia { get => _domyslnaKwotaUbezpieczenia; set { if (Equals(_domyslnaKwotaUbezpieczenia, value)) return; _domyslnaKwotaUbezpieczenia = value; OnPropertyChanged(nameof(DomyslnaKwotaUbezpieczenia)); } }

        private bool _zwiekszajUbezpieczenieDoKwotyPobrania;
        public bool ZwiekszajUbezpieczenieDoKwotyPobrania { get => _zwiekszajUbezpieczenieDoKwotyPobrania; set { if (Equals(_zwiekszajUbezpieczenieDoKwotyPobrania, value)) return; _zwiekszajUbezpieczenieDoKwotyPobrania = value; OnPropertyChanged(nameof(ZwiekszajUbezpieczenieDoKwotyPobrania)); } }

        private string _numerRachunkuBankowego;
        /// <summary>
        /// NumerRachunkuBankowego, StaleMpk and StalyOpisZawartosci start as null, not empty, so
        /// code reading them must handle null.
        /// </summary>
        public string NumerRachunkuBankowego { get => _numerRachunkuBankowego; set { if (Equals(_numerRachunkuBankowego, value)) return; _numerRachunkuBankowego = value; OnPropertyChanged(nameof(NumerRachunkuBankowego)); } }

        private string _staleMpk;
        public string StaleMpk { get => _staleMpk; set { if (Equals(_staleMpk, value)) return; _staleMpk = value; OnPropertyChanged(nameof(StaleMpk)); } }

        private string _stalyOpisZawartosci;
        public string StalyOpisZawartosci { get => _stalyOpisZawartosci; set { if (Equals(_stalyOpisZawartosci, value)) return; _stalyOpisZawartosci = value; OnPropertyChanged(nameof(StalyOpisZawartosci)); } }

        private bool _dodajNumerDokumentuDoMpk;
        /// <summary>
        /// MPK, the external number and the content description each get the same four flags,
        /// choosing which numbers to add: document, source, final and original. For MPK all four
        /// start off.
        /// </summary>
        public bool DodajNumerDokumentuDoMpk { get => _dodajNumerDokumentuDoMpk; set { if (Equals(_dodajNumerDokumentuDoMpk, value)) return; _dodajNumerDokumentuDoMpk = value; OnPropertyChanged(nameof(DodajNumerDokumentuDoMpk)); } }

        private bool _dodajNumerZrodlowyDoMpk;
        public bool DodajNumerZrodlowyDoMpk { get => _dodajNumerZrodlowyDoMpk; set { if (Equals(_dodajNumerZrodlowyDoMpk, value)) return; _dodajNumerZrodlowyDoMpk = value; OnPropertyChanged(nameof(DodajNumerZrodlowyDoMpk)); } }

        private bool _dodajNumerKoncowyDoMpk;
        public bool DodajNumerKoncowyDoMpk { get => _dodajNumerKoncowyDoMpk; set { if (Equals(_dodajNumerKoncowyDoMpk, value)) return; _dodajNumerKoncowyDoMpk = value; OnPropertyChanged(nameof(DodajNumerKoncowyDoMpk)); } }

        private bool _dodajNumerOryginaluDoMpk;
        public bool DodajNumerOryginaluDoMpk { get => _dodajNumerOryginaluDoMpk; set { if (Equals(_dodajNumerOryginaluDoMpk, value)) return; _dodajNumerOryginaluDoMpk = value; OnPropertyChanged(nameof(DodajNumerOryginaluDoMpk)); } }

        private bool _dodajNumerDokumentuDoNrZewn;
        /// <summary>
        /// For the external number, only the document-number flag starts on.
        /// </summary>
        public bool DodajNumerDokumentuDoNrZewn { get => _dodajNumerDokumentuDoNrZewn; set { if (Equals(_dodajNumerDokumentuDoNrZewn, value)) return; _dodajNumerDokumentuDoNrZewn = value; OnPropertyChanged(nameof(DodajNumerDokumentuDoNrZewn)); } }

        private bool _dodajNumerZrodlowyDoNrZewn;
        public bool DodajNumerZrodlowyDoNrZewn { get => _dodajNumerZrodlowyDoNrZewn; set { if (Equals(_dodajNumerZrodlowyDoNrZewn, value)) return; _dodajNumerZrodlowyDoNrZewn = value; OnPropertyChanged(nameof(DodajNumerZrodlowyDoNrZewn)); } }

        private bool _dodajNumerKoncowyDoNrZewn;
        public bool DodajNumerKoncowyDoNrZewn { get => _dodajNumerKoncowyDoNrZewn; set { if (Equals(_dodajNumerKoncowyDoNrZewn, value)) return; _dodajNumerKoncowyDoNrZewn = value; OnPropertyChanged(nameof(DodajNumerKoncowyDoNrZewn)); } }

        private bool _dodajNumerOryginaluDoNrZewn;
        public bool DodajNumerOryginaluDoNrZewn { get => _dodajNumerOryginaluDoNrZewn; set { if (Equals(_dodajNumerOryginaluDoNrZewn, value)) return; _dodajNumerOryginaluDoNrZewn = value; OnPropertyChanged(nameof(DodajNumerOryginaluDoNrZewn)); } }

        private bool _dodajNumerDokumentuDoOpisuZawartosci;
        /// <summary>
        /// For the content description, likewise, only the document-number flag starts on.
        /// </summary>
        public bool DodajNumerDokumentuDoOpisuZawartosci { get => _dodajNumerDokumentuDoOpisuZawartosci; set { if (Equals(_dodajNumerDokumentuDoOpisuZawartosci, value)) return; _dodajNumerDokumentuDoOpisuZawartosci = value; OnPropertyChanged(nameof(DodajNumerDokumentuDoOpisuZawartosci)); } }

        private bool _dodajNumerZrodlowyDoOpisuZawartosci;
        public bool DodajNumerZrodlowyDoOpisuZawartosci { get => _dodajNumerZrodlowyDoOpisuZawartosci; set { if (Equals(_dodajNumerZrodlowyDoOpisuZawartosci, value)) return; _dodajNumerZrodlowyDoOpisuZawartosci = value; OnPropertyChanged(nameof(DodajNumerZrodlowyDoOpisuZawartosci)); } }

        private bool _dodajNumerKoncowyDoOpisuZawartosci;
        public bool DodajNumerKoncowyDoOpisuZawartosci { get => _dodajNumerKoncowyDoOpisuZawartosci; set { if (Equals(_dodajNumerKoncowyDoOpisuZawartosci, value)) return; _dodajNumerKoncowyDoOpisuZawartosci = value; OnPropertyChanged(nameof(DodajNumerKoncowyDoOpisuZawartosci)); } }

        private bool _dodajNumerOryginaluDoOpisuZawartosci;
        public bool DodajNumerOryginaluDoOpisuZawartosci { get => _dodajNumerOryginaluDoOpisuZawartosci; set { if (Equals(_dodajNumerOryginaluDoOpisuZawartosci, value)) return; _dodajNumerOryginaluDoOpisuZawartosci = value; OnPropertyChanged(nameof(DodajNumerOryginaluDoOpisuZawartosci)); } }

        private bool _zaznaczajKsztalt;
        /// <summary>
        /// The service flags from here to the end of the list all start false, so a fresh instance
        /// has none of them set.
        /// </summary>
        public bool ZaznaczajKsztalt { get => _zaznaczajKsztalt; set { if (Equals(_zaznaczajKsztalt, value)) return; _zaznaczajKsztalt = value; OnPropertyChanged(nameof(ZaznaczajKsztalt)); } }

        private bool _zaznaczajDoreczenieDoSieciHandlowych;
        public bool ZaznaczajDoreczenieDoSieciHandlowych { get => _zaznaczajDoreczenieDoSieciHandlowych; set { if (Equals(_zaznaczajDoreczenieDoSieciHandlowych, value)) return; _zaznaczajDoreczenieDoSieciHandlowych = value; OnPropertyChanged(nameof(ZaznaczajDoreczenieDoSieciHandlowych)); } }

        private bool _zaznaczajDoreczenieNaAdresPrywatny;
        public bool ZaznaczajDoreczenieNaAdresPrywatny { get => _zaznaczajDoreczenieNaAdresPrywatny; set { if (Equals(_zaznaczajDoreczenieNaAdresPrywatny, value)) return; _zaznaczajDoreczenieNaAdresPrywatny = value; OnPropertyChanged(nameof(ZaznaczajDoreczenieNaAdresPrywatny)); } }

        private bool _zaznaczajPotwierdzeneiNadNaEmail;
        public bool ZaznaczajPotwierdzeneiNadNaEmail { get => _zaznaczajPotwierdzeneiNadNaEmail; set { if (Equals(_zaznaczajPotwierdzeneiNadNaEmail, value)) return; _zaznaczajPotwierdzeneiNadNaEmail = value; OnPropertyChanged(nameof(ZaznaczajPotwierdzeneiNadNaEmail)); } }

        private bool _zaznaczajPotwierdzenieDorNaEmail;
        public bool ZaznaczajPotwierdzenieDorNaEmail { get => _zaznaczajPotwierdzenieDorNaEmail; set { if (Equals(_zaznaczajPotwierdzenieDorNaEmail, value)) return; _zaznaczajPotwierdzenieDorNaEmail = value; OnPropertyChanged(nameof(ZaznaczajPotwierdzenieDorNaEmail)); } }

        private bool _zaznaczajZwrotDokumentow;
        public bool ZaznaczajZwrotDokumentow { get => _zaznaczajZwrotDokumentow; set { if (Equals(_zaznaczajZwrotDokumentow, value)) return; _zaznaczajZwrotDokumentow = value; OnPropertyChanged(nameof(ZaznaczajZwrotDokumentow)); } }

        private bool _zaznaczajZwrotKopiiListu;
        public bool ZaznaczajZwrotKopiiListu { get => _zaznaczajZwrotKopiiListu; set { if (Equals(_zaznaczajZwrotKopiiListu, value)) return; _zaznaczajZwrotKopiiListu = value; OnPropertyChanged(nameof(ZaznaczajZwrotKopiiListu)); } }

        public static SubiektGtDoDeltaUstawienia Odczytaj()
        {
            // The ?? turns a null result from the deserializer into a new default instance, so
            // this line never returns null. Exceptions thrown by the deserializer are not caught
            // here and reach the caller.
            return Serializacja.DeSerializeObject<SubiektGtDoDeltaUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SubiektGtDoDeltaUstawienia();
        }

        public void Zapisz()
        {
            // Serializes the whole object each time, whether or not any property changed since
            // loading.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// The attribute targets the compiler-generated delegate field. Serializers that honour
        /// NonSerialized therefore skip the subscribed handlers instead of trying to store them
        /// with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            // The null-conditional call makes raising the event with no subscribers a no-op.
            // Setters pass nameof(...), so renaming a property keeps the reported name in step
            // with it.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
