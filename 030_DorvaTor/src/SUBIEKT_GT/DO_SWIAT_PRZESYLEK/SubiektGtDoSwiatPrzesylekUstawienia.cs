/*
 * Holds the settings that SubiektGtDoSwiatPrzesylek.Konwertuj reads, and loads and saves itself.
 * Odczytaj deserializes the fixed file from the settings location, falling back to a new object
 * with constructor defaults. Zapisz writes the current object back to that same file. Setters
 * raise PropertyChanged only when the value differs, so a settings window can bind to them.
 * Several values are only fallbacks, because the converter first takes the document's currency,
 * weight and value when the flags and the data allow it.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SUBIEKT_GT.DO_SWIAT_PRZESYLEK
{
    /// <summary>
    /// Settings of a Subiekt GT document's conversion to a Swiat Przesylek list (SubiektGtDoSwiatPrzesylek),
    /// as the Subiekt nexo ones: the pickup kind, the courier pickup, the bank account and currency for
    /// cash on delivery, the reference and contents texts, value, weight, dimensions and parcel count.
    /// Saved as XML in application data.
    /// </summary>
    [Serializable]
    public class SubiektGtDoSwiatPrzesylekUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// This is a private const, so only Odczytaj and Zapisz know the file name, and both always
        /// use the same one.
        /// </summary>
        private const string NAZWA_PLIKU = "subiekt_gt_swiat_przesylek_ustawienia.xml";

        /// <summary>
        /// XML loading runs this constructor first, so a value missing from the file keeps its default.
        /// </summary>
        public SubiektGtDoSwiatPrzesylekUstawienia()
        {
            // The converter uses PLN only when the document has no currency. LiczbaPaczek starts
            // at 1, although the converter also turns 0 or less into 1.
            DomyslnaWaluta = "PLN";
            DodajNumerDokumentuDoReferencji = true;
            WartoscZDokumentu = true;
            WagaZDokumentu = true;
            LiczbaPaczek = 1;
        }

        /// <summary>
        /// The converter reads this only for pre-routing lists, and reads
        /// NonRoutingOdbiorPrzezKuriera only for non-routing ones. It fills one service group and
        /// leaves the other null.
        /// </summary>
        private RodzajPodjeciaSwiatPrzesylek _preRoutingSposobPodjecia;
        public RodzajPodjeciaSwiatPrzesylek PreRoutingSposobPodjecia { get => _preRoutingSposobPodjecia; set { if (Equals(_preRoutingSposobPodjecia, value)) return; _preRoutingSposobPodjecia = value; OnPropertyChanged(nameof(PreRoutingSposobPodjecia)); } }

        private bool _nonRoutingOdbiorPrzezKuriera;
        public bool NonRoutingOdbiorPrzezKuriera { get => _nonRoutingOdbiorPrzezKuriera; set { if (Equals(_nonRoutingOdbiorPrzezKuriera, value)) return; _nonRoutingOdbiorPrzezKuriera = value; OnPropertyChanged(nameof(NonRoutingOdbiorPrzezKuriera)); } }

        /// <summary>
        /// Copied as is into the cash on delivery services of every list, whether or not the
        /// document has a cash on delivery amount.
        /// </summary>
        private string _domyslnyNumerKonta;
        public string DomyslnyNumerKonta { get => _domyslnyNumerKonta; set { if (Equals(_domyslnyNumerKonta, value)) return; _domyslnyNumerKonta = value; OnPropertyChanged(nameof(DomyslnyNumerKonta)); } }

        private string _domyslnaWaluta;
        public string DomyslnaWaluta { get => _domyslnaWaluta; set { if (Equals(_domyslnaWaluta, value)) return; _domyslnaWaluta = value; OnPropertyChanged(nameof(DomyslnaWaluta)); } }

        /// <summary>
        /// The reference text is StalaReferencja if it is not blank, then the full document number,
        /// then the source number if it is not blank, joined with " ; ". For example, fixed text
        /// Sklep and number FS 12, with the source flag off, give Sklep ; FS 12.
        /// </summary>
        private string _stalaReferencja;
        public string StalaReferencja { get => _stalaReferencja; set { if (Equals(_stalaReferencja, value)) return; _stalaReferencja = value; OnPropertyChanged(nameof(StalaReferencja)); } }

        private bool _dodajNumerDokumentuDoReferencji;
        public bool DodajNumerDokumentuDoReferencji { get => _dodajNumerDokumentuDoReferencji; set { if (Equals(_dodajNumerDokumentuDoReferencji, value)) return; _dodajNumerDokumentuDoReferencji = value; OnPropertyChanged(nameof(DodajNumerDokumentuDoReferencji)); } }

        private bool _dodajNumerZrodlowyDoReferencji;
        public bool DodajNumerZrodlowyDoReferencji { get => _dodajNumerZrodlowyDoReferencji; set { if (Equals(_dodajNumerZrodlowyDoReferencji, value)) return; _dodajNumerZrodlowyDoReferencji = value; OnPropertyChanged(nameof(DodajNumerZrodlowyDoReferencji)); } }

        /// <summary>
        /// The contents text is built the same way from these three values.
        /// </summary>
        private string _stalaZawartosc;
        public string StalaZawartosc { get => _stalaZawartosc; set { if (Equals(_stalaZawartosc, value)) return; _stalaZawartosc = value; OnPropertyChanged(nameof(StalaZawartosc)); } }

        private bool _dodajNumerDokumentuDoZawartosci;
        public bool DodajNumerDokumentuDoZawartosci { get => _dodajNumerDokumentuDoZawartosci; set { if (Equals(_dodajNumerDokumentuDoZawartosci, value)) return; _dodajNumerDokumentuDoZawartosci = value; OnPropertyChanged(nameof(DodajNumerDokumentuDoZawartosci)); } }

        private bool _dodajNumerZrodlowyDoZawartosci;
        public bool DodajNumerZrodlowyDoZawartosci { get => _dodajNumerZrodlowyDoZawartosci; set { if (Equals(_dodajNumerZrodlowyDoZawartosci, value)) return; _dodajNumerZrodlowyDoZawartosci = value; OnPropertyChanged(nameof(DodajNumerZrodlowyDoZawartosci)); } }

        /// <summary>
        /// When this is true the document value is taken, otherwise DomyslnaWartosc; the result is
        /// then rounded up to a whole number.
        /// </summary>
        private bool _wartoscZDokumentu;
        public bool WartoscZDokumentu { get => _wartoscZDokumentu; set { if (Equals(_wartoscZDokumentu, value)) return; _wartoscZDokumentu = value; OnPropertyChanged(nameof(WartoscZDokumentu)); } }

        private decimal _domyslnaWartosc;
        public decimal DomyslnaWartosc { get => _domyslnaWartosc; set { if (Equals(_domyslnaWartosc, value)) return; _domyslnaWartosc = value; OnPropertyChanged(nameof(DomyslnaWartosc)); } }

        /// <summary>
        /// Raises the declared value to the cash on delivery amount when that amount is higher. A
        /// value of 120.40 with 150 to collect gives 150, while a value of 200 with 150 to collect
        /// stays 200.
        /// </summary>
        private bool _zwiekszajWartoscDoKwotyPobrania;
        public bool ZwiekszajWartoscDoKwotyPobrania { get => _zwiekszajWartoscDoKwotyPobrania; set { if (Equals(_zwiekszajWartoscDoKwotyPobrania, value)) return; _zwiekszajWartoscDoKwotyPobrania = value; OnPropertyChanged(nameof(ZwiekszajWartoscDoKwotyPobrania)); } }

        /// <summary>
        /// The document weight is used only when this is true and the document's item weight is
        /// above 0; otherwise DomyslnaWaga is used, with no rounding.
        /// </summary>
        private bool _wagaZDokumentu;
        public bool WagaZDokumentu { get => _wagaZDokumentu; set { if (Equals(_wagaZDokumentu, value)) return; _wagaZDokumentu = value; OnPropertyChanged(nameof(WagaZDokumentu)); } }

        private decimal _domyslnaWaga;
        public decimal DomyslnaWaga { get => _domyslnaWaga; set { if (Equals(_domyslnaWaga, value)) return; _domyslnaWaga = value; OnPropertyChanged(nameof(DomyslnaWaga)); } }

        /// <summary>
        /// The default dimensions are rounded up to whole numbers in the list, so 30.2 becomes 31.
        /// </summary>
        private decimal _domyslnaDlugosc;
        public decimal DomyslnaDlugosc { get => _domyslnaDlugosc; set { if (Equals(_domyslnaDlugosc, value)) return; _domyslnaDlugosc = value; OnPropertyChanged(nameof(DomyslnaDlugosc)); } }

        private decimal _domyslnaSzerokosc;
        public decimal DomyslnaSzerokosc { get => _domyslnaSzerokosc; set { if (Equals(_domyslnaSzerokosc, value)) return; _domyslnaSzerokosc = value; OnPropertyChanged(nameof(DomyslnaSzerokosc)); } }

        private decimal _domyslnaWysokosc;
        public decimal DomyslnaWysokosc { get => _domyslnaWysokosc; set { if (Equals(_domyslnaWysokosc, value)) return; _domyslnaWysokosc = value; OnPropertyChanged(nameof(DomyslnaWysokosc)); } }

        /// <summary>
        /// The converter sends a value of 0 or less as 1 parcel.
        /// </summary>
        private int _liczbaPaczek;
        public int LiczbaPaczek { get => _liczbaPaczek; set { if (Equals(_liczbaPaczek, value)) return; _liczbaPaczek = value; OnPropertyChanged(nameof(LiczbaPaczek)); } }

        /// <summary>
        /// When the deserializer returns null, a new object with constructor defaults is returned
        /// instead, so callers never get null.
        /// </summary>
        public static SubiektGtDoSwiatPrzesylekUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<SubiektGtDoSwiatPrzesylekUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SubiektGtDoSwiatPrzesylekUstawienia();
        }

        /// <summary>
        /// Writes the whole object under the same file name that Odczytaj reads.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// NonSerialized keeps listeners out of binary serialization of the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
