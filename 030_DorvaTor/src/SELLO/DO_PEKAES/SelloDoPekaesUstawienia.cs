/*
 * Holds the options for turning a Sello parcel into a Pekaes shipment: on/off switches for what
 * goes into the reference and the remarks, default dimensions, weight, value, category, packaging
 * and pickup hours, and switches for extra services and notifications. Every property follows one
 * pattern. The setter compares the new value with the stored one and returns when they are equal;
 * otherwise it stores the value and raises PropertyChanged with its own name, so a bound view
 * refreshes only on real changes. GetNazwaPliku supplies the file name for
 * IUstawienieZapisywalneDoPliku, and the class is serializable with the event left out.
 */
namespace DorvaTor.SELLO.DO_PEKAES
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Settings of SelloDoPekaesUstawienia, kept in their own file.
    /// </summary>
    [Serializable]
    public class SelloDoPekaesUstawienia : INotifyPropertyChanged, global::DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// Switches come in pairs for the same Sello field, one ending in DoReferencji and one in
        /// DoUwag, so each field can go into either text, into both or into neither; a new instance
        /// starts with every switch false.
        /// </summary>
        private bool _dodajNickDoReferencji;
        private bool _dodajNickDoUwag;
        private bool _dodajNumerAukcjiDoReferencji;
        private bool _dodajNumerAukcjiDoUwag;
        private bool _dodajNumerKoncowyDoReferencji;
        private bool _dodajNumerKoncowyDoUwag;
        private bool _dodajSymbolPaczkiDoReferencji;
        private bool _dodajSymbolPaczkiDoUwag;
        private bool _dodajSymboleTowarowDoReferencji;
        private bool _dodajSymboleTowarowDoUwag;
        private bool _dodajTytulAukcjiDoReferencji;
        private bool _dodajTytulAukcjiDoUwag;
        /// <summary>
        /// Dimensions are whole numbers and no setter here checks their range, so zero or negative
        /// values are stored as given; a new instance starts with 0 for each.
        /// </summary>
        private int _domyslnaDlugosc;
        /// <summary>
        /// This is a decimal, while the returnable packaging count two fields below is an int, so
        /// an amount such as 1.5 can be kept here but not there.
        /// </summary>
        private decimal _domyslnaIloscMiejsca;
        private int _domyslnaIloscOpakowanZwrotnych;
        /// <summary>
        /// A new instance holds the enum's zero value until a setting is read or assigned.
        /// </summary>
        private global::DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS.KategoriaPekaes _domyslnaKategoria;
        private decimal _domyslnaObjetosc;
        private int _domyslnaSzerokosc;
        private decimal _domyslnaWaga;
        private decimal _domyslnaWartosc;
        private int _domyslnaWysokosc;
        /// <summary>
        /// Text settings start as null, not empty, and nothing in this class replaces null with an
        /// empty string.
        /// </summary>
        private string _domyslnyKodKrajuOdbiorcy;
        private string _domyslnySymbolOpakowania;
        private string _domyslnyTypReferencji;
        private bool _dowozDoTerminala;
        /// <summary>
        /// The pickup hours are free text: no parsing or format check happens here, so a value like
        /// 25:00 or an empty string is kept unchanged.
        /// </summary>
        private string _godzinaDoPodjecia;
        private string _godzinaOdPodjecia;
        private bool _powiadomienieEmailOdbiorcyOPrzyjeciu;
        private bool _powiadomienieEmailOdbiorcyOWydaniu;
        private bool _powiadomienieSmsOdbiorcyOPrzyjeciu;
        private bool _powiadomienieSmsOdbiorcyOWydaniu;
        private string _stalaTrescUwag;
        private bool _ustawiajDokumentyZwrotne;
        private bool _ustawiajWniesienie;
        private bool _ustawiajWwiezienie;
        private bool _wartoscZWartosciTransakcji;
        private bool _wstawiajDomyslnaWage;
        private bool _wstawiajWageZPaczki;
        private bool _wstawiajWartoscDomyslna;
        private bool _zwiekszajWartoscDoKwotyPobrania;

        /// <summary>
        /// Every setting below follows this pattern: the getter returns the field, and the setter
        /// skips equal values so no redundant PropertyChanged reaches the view. The event name
        /// comes from nameof, so it follows a rename of the property.
        /// </summary>
        public bool DodajNickDoReferencji
        {
            get { return _dodajNickDoReferencji; }
            set
            {
                // The static object.Equals boxes both bools and compares their values, so setting
                // true twice raises PropertyChanged only the first time.
                if (Equals(_dodajNickDoReferencji, value)) return;
                _dodajNickDoReferencji = value;
                OnPropertyChanged(nameof(DodajNickDoReferencji));
            }
        }

        public bool DodajNickDoUwag
        {
            get { return _dodajNickDoUwag; }
            set
            {
                if (Equals(_dodajNickDoUwag, value)) return;
                _dodajNickDoUwag = value;
                OnPropertyChanged(nameof(DodajNickDoUwag));
            }
        }

        public bool DodajNumerAukcjiDoReferencji
        {
            get { return _dodajNumerAukcjiDoReferencji; }
            set
            {
                if (Equals(_dodajNumerAukcjiDoReferencji, value)) return;
                _dodajNumerAukcjiDoReferencji = value;
                OnPropertyChanged(nameof(DodajNumerAukcjiDoReferencji));
            }
        }

        public bool DodajNumerAukcjiDoUwag
        {
            get { return _dodajNumerAukcjiDoUwag; }
            set
            {
                if (Equals(_dodajNumerAukcjiDoUwag, value)) return;
                _dodajNumerAukcjiDoUwag = value;
                OnPropertyChanged(nameof(DodajNumerAukcjiDoUwag));
            }
        }

        public bool DodajNumerKoncowyDoReferencji
        {
            get { return _dodajNumerKoncowyDoReferencji; }
            set
            {
                if (Equals(_dodajNumerKoncowyDoReferencji, value)) return;
                _dodajNumerKoncowyDoReferencji = value;
                OnPropertyChanged(nameof(DodajNumerKoncowyDoReferencji));
            }
        }

        public bool DodajNumerKoncowyDoUwag
        {
            get { return _dodajNumerKoncowyDoUwag; }
            set
            {
                if (Equals(_dodajNumerKoncowyDoUwag, value)) return;
                _dodajNumerKoncowyDoUwag = value;
                OnPropertyChanged(nameof(DodajNumerKoncowyDoUwag));
            }
        }

        public bool DodajSymbolPaczkiDoReferencji
        {
            get { return _dodajSymbolPaczkiDoReferencji; }
            set
            {
                if (Equals(_dodajSymbolPaczkiDoReferencji, value)) return;
                _dodajSymbolPaczkiDoReferencji = value;
                OnPropertyChanged(nameof(DodajSymbolPaczkiDoReferencji));
            }
        }

        public bool DodajSymbolPaczkiDoUwag
        {
            get { return _dodajSymbolPaczkiDoUwag; }
            set
            {
                if (Equals(_dodajSymbolPaczkiDoUwag, value)) return;
                _dodajSymbolPaczkiDoUwag = value;
                OnPropertyChanged(nameof(DodajSymbolPaczkiDoUwag));
            }
        }

        public bool DodajSymboleTowarowDoReferencji
        {
            get { return _dodajSymboleTowarowDoReferencji; }
            set
            {
                if (Equals(_dodajSymboleTowarowDoReferencji, value)) return;
                _dodajSymboleTowarowDoReferencji = value;
                OnPropertyChanged(nameof(DodajSymboleTowarowDoReferencji));
            }
        }

        public bool DodajSymboleTowarowDoUwag
        {
            get { return _dodajSymboleTowarowDoUwag; }
            set
            {
                if (Equals(_dodajSymboleTowarowDoUwag, value)) return;
                _dodajSymboleTowarowDoUwag = value;
                OnPropertyChanged(nameof(DodajSymboleTowarowDoUwag));
            }
        }

        public bool DodajTytulAukcjiDoReferencji
        {
            get { return _dodajTytulAukcjiDoReferencji; }
            set
            {
                if (Equals(_dodajTytulAukcjiDoReferencji, value)) return;
                _dodajTytulAukcjiDoReferencji = value;
                OnPropertyChanged(nameof(DodajTytulAukcjiDoReferencji));
            }
        }

        public bool DodajTytulAukcjiDoUwag
        {
            get { return _dodajTytulAukcjiDoUwag; }
            set
            {
                if (Equals(_dodajTytulAukcjiDoUwag, value)) return;
                _dodajTytulAukcjiDoUwag = value;
                OnPropertyChanged(nameof(DodajTytulAukcjiDoUwag));
            }
        }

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

        public decimal DomyslnaIloscMiejsca
        {
            get { return _domyslnaIloscMiejsca; }
            set
            {
                // For decimals, Equals compares numbers, not scale. With 1.0 stored, assigning
                // 1.00 counts as equal, so the setter returns early, the field keeps 1.0 and no
                // event is raised.
                if (Equals(_domyslnaIloscMiejsca, value)) return;
                _domyslnaIloscMiejsca = value;
                OnPropertyChanged(nameof(DomyslnaIloscMiejsca));
            }
        }

        /// <summary>
        /// This is an int with no range check, so the setter accepts negative counts; the starting
        /// value is 0.
        /// </summary>
        public int DomyslnaIloscOpakowanZwrotnych
        {
            get { return _domyslnaIloscOpakowanZwrotnych; }
            set
            {
                if (Equals(_domyslnaIloscOpakowanZwrotnych, value)) return;
                _domyslnaIloscOpakowanZwrotnych = value;
                OnPropertyChanged(nameof(DomyslnaIloscOpakowanZwrotnych));
            }
        }

        public global::DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS.KategoriaPekaes DomyslnaKategoria
        {
            get { return _domyslnaKategoria; }
            set
            {
                // Enum values compare by their underlying number, so assigning the same member
                // again is ignored.
                if (Equals(_domyslnaKategoria, value)) return;
                _domyslnaKategoria = value;
                OnPropertyChanged(nameof(DomyslnaKategoria));
            }
        }

        public decimal DomyslnaObjetosc
        {
            get { return _domyslnaObjetosc; }
            set
            {
                if (Equals(_domyslnaObjetosc, value)) return;
                _domyslnaObjetosc = value;
                OnPropertyChanged(nameof(DomyslnaObjetosc));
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

        /// <summary>
        /// Weight and value are decimals, and the setters neither round them nor check their range.
        /// </summary>
        public decimal DomyslnaWaga
        {
            get { return _domyslnaWaga; }
            set
            {
                if (Equals(_domyslnaWaga, value)) return;
                _domyslnaWaga = value;
                OnPropertyChanged(nameof(DomyslnaWaga));
            }
        }

        public decimal DomyslnaWartosc
        {
            get { return _domyslnaWartosc; }
            set
            {
                if (Equals(_domyslnaWartosc, value)) return;
                _domyslnaWartosc = value;
                OnPropertyChanged(nameof(DomyslnaWartosc));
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

        public string DomyslnyKodKrajuOdbiorcy
        {
            get { return _domyslnyKodKrajuOdbiorcy; }
            set
            {
                // Strings compare ordinally and case-sensitively, so changing pl to PL counts as a
                // change and raises PropertyChanged, while null to null is equal and is ignored.
                if (Equals(_domyslnyKodKrajuOdbiorcy, value)) return;
                _domyslnyKodKrajuOdbiorcy = value;
                OnPropertyChanged(nameof(DomyslnyKodKrajuOdbiorcy));
            }
        }

        /// <summary>
        /// DomyslnySymbolOpakowania and DomyslnyTypReferencji are plain strings rather than enums,
        /// so any text passes the setter unchanged.
        /// </summary>
        public string DomyslnySymbolOpakowania
        {
            get { return _domyslnySymbolOpakowania; }
            set
            {
                if (Equals(_domyslnySymbolOpakowania, value)) return;
                _domyslnySymbolOpakowania = value;
                OnPropertyChanged(nameof(DomyslnySymbolOpakowania));
            }
        }

        public string DomyslnyTypReferencji
        {
            get { return _domyslnyTypReferencji; }
            set
            {
                if (Equals(_domyslnyTypReferencji, value)) return;
                _domyslnyTypReferencji = value;
                OnPropertyChanged(nameof(DomyslnyTypReferencji));
            }
        }

        /// <summary>
        /// DowozDoTerminala and the notification switches below are plain bools, each independent
        /// of the others.
        /// </summary>
        public bool DowozDoTerminala
        {
            get { return _dowozDoTerminala; }
            set
            {
                if (Equals(_dowozDoTerminala, value)) return;
                _dowozDoTerminala = value;
                OnPropertyChanged(nameof(DowozDoTerminala));
            }
        }

        public string GodzinaDoPodjecia
        {
            get { return _godzinaDoPodjecia; }
            set
            {
                if (Equals(_godzinaDoPodjecia, value)) return;
                _godzinaDoPodjecia = value;
                OnPropertyChanged(nameof(GodzinaDoPodjecia));
            }
        }

        /// <summary>
        /// Nothing here checks that GodzinaOdPodjecia comes before GodzinaDoPodjecia; the two are
        /// stored independently.
        /// </summary>
        public string GodzinaOdPodjecia
        {
            get { return _godzinaOdPodjecia; }
            set
            {
                if (Equals(_godzinaOdPodjecia, value)) return;
                _godzinaOdPodjecia = value;
                OnPropertyChanged(nameof(GodzinaOdPodjecia));
            }
        }

        /// <summary>
        /// Notifications are split by channel (email or SMS) and by event (OPrzyjeciu or OWydaniu),
        /// which gives four separate switches that all start false.
        /// </summary>
        public bool PowiadomienieEmailOdbiorcyOPrzyjeciu
        {
            get { return _powiadomienieEmailOdbiorcyOPrzyjeciu; }
            set
            {
                if (Equals(_powiadomienieEmailOdbiorcyOPrzyjeciu, value)) return;
                _powiadomienieEmailOdbiorcyOPrzyjeciu = value;
                OnPropertyChanged(nameof(PowiadomienieEmailOdbiorcyOPrzyjeciu));
            }
        }

        public bool PowiadomienieEmailOdbiorcyOWydaniu
        {
            get { return _powiadomienieEmailOdbiorcyOWydaniu; }
            set
            {
                if (Equals(_powiadomienieEmailOdbiorcyOWydaniu, value)) return;
                _powiadomienieEmailOdbiorcyOWydaniu = value;
                OnPropertyChanged(nameof(PowiadomienieEmailOdbiorcyOWydaniu));
            }
        }

        public bool PowiadomienieSmsOdbiorcyOPrzyjeciu
        {
            get { return _powiadomienieSmsOdbiorcyOPrzyjeciu; }
            set
            {
                if (Equals(_powiadomienieSmsOdbiorcyOPrzyjeciu, value)) return;
                _powiadomienieSmsOdbiorcyOPrzyjeciu = value;
                OnPropertyChanged(nameof(PowiadomienieSmsOdbiorcyOPrzyjeciu));
            }
        }

        public bool PowiadomienieSmsOdbiorcyOWydaniu
        {
            get { return _powiadomienieSmsOdbiorcyOWydaniu; }
            set
            {
                if (Equals(_powiadomienieSmsOdbiorcyOWydaniu, value)) return;
                _powiadomienieSmsOdbiorcyOWydaniu = value;
                OnPropertyChanged(nameof(PowiadomienieSmsOdbiorcyOWydaniu));
            }
        }

        /// <summary>
        /// The text is held as given, including null or whitespace, with no trimming.
        /// </summary>
        public string StalaTrescUwag
        {
            get { return _stalaTrescUwag; }
            set
            {
                if (Equals(_stalaTrescUwag, value)) return;
                _stalaTrescUwag = value;
                OnPropertyChanged(nameof(StalaTrescUwag));
            }
        }

        /// <summary>
        /// UstawiajDokumentyZwrotne, UstawiajWniesienie and UstawiajWwiezienie are separate
        /// switches, and this class sets no rule between them.
        /// </summary>
        public bool UstawiajDokumentyZwrotne
        {
            get { return _ustawiajDokumentyZwrotne; }
            set
            {
                if (Equals(_ustawiajDokumentyZwrotne, value)) return;
                _ustawiajDokumentyZwrotne = value;
                OnPropertyChanged(nameof(UstawiajDokumentyZwrotne));
            }
        }

        public bool UstawiajWniesienie
        {
            get { return _ustawiajWniesienie; }
            set
            {
                if (Equals(_ustawiajWniesienie, value)) return;
                _ustawiajWniesienie = value;
                OnPropertyChanged(nameof(UstawiajWniesienie));
            }
        }

        public bool UstawiajWwiezienie
        {
            get { return _ustawiajWwiezienie; }
            set
            {
                if (Equals(_ustawiajWwiezienie, value)) return;
                _ustawiajWwiezienie = value;
                OnPropertyChanged(nameof(UstawiajWwiezienie));
            }
        }

        /// <summary>
        /// WartoscZWartosciTransakcji and WstawiajWartoscDomyslna are independent switches: setting
        /// one does not clear the other, so both can be true at the same time.
        /// </summary>
        public bool WartoscZWartosciTransakcji
        {
            get { return _wartoscZWartosciTransakcji; }
            set
            {
                if (Equals(_wartoscZWartosciTransakcji, value)) return;
                _wartoscZWartosciTransakcji = value;
                OnPropertyChanged(nameof(WartoscZWartosciTransakcji));
            }
        }

        /// <summary>
        /// WstawiajDomyslnaWage and WstawiajWageZPaczki are likewise independent; neither setter
        /// changes the other, so both can be on together.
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

        public bool WstawiajWageZPaczki
        {
            get { return _wstawiajWageZPaczki; }
            set
            {
                if (Equals(_wstawiajWageZPaczki, value)) return;
                _wstawiajWageZPaczki = value;
                OnPropertyChanged(nameof(WstawiajWageZPaczki));
            }
        }

        public bool WstawiajWartoscDomyslna
        {
            get { return _wstawiajWartoscDomyslna; }
            set
            {
                if (Equals(_wstawiajWartoscDomyslna, value)) return;
                _wstawiajWartoscDomyslna = value;
                OnPropertyChanged(nameof(WstawiajWartoscDomyslna));
            }
        }

        /// <summary>
        /// Each setter raises PropertyChanged synchronously on the calling thread, so every handler
        /// runs before the setter returns.
        /// </summary>
        public bool ZwiekszajWartoscDoKwotyPobrania
        {
            get { return _zwiekszajWartoscDoKwotyPobrania; }
            set
            {
                if (Equals(_zwiekszajWartoscDoKwotyPobrania, value)) return;
                _zwiekszajWartoscDoKwotyPobrania = value;
                OnPropertyChanged(nameof(ZwiekszajWartoscDoKwotyPobrania));
            }
        }

        /// <summary>
        /// This field is declared apart from the others but is handled the same way, and it starts
        /// false.
        /// </summary>
        private bool _uwagiZOpisuDlaModulu;

        /// <summary>
        /// The remarks are the content description generated for the parcel instead of the fields
        /// the other settings add.
        /// </summary>
        public bool UwagiZOpisuDlaModulu
        {
            get { return _uwagiZOpisuDlaModulu; }
            set
            {
                if (Equals(_uwagiZOpisuDlaModulu, value)) return;
                _uwagiZOpisuDlaModulu = value;
                OnPropertyChanged(nameof(UwagiZOpisuDlaModulu));
            }
        }

        /// <summary>
        /// The field is static and not part of the instance state, so neither formatter nor XML
        /// serialization writes it into the settings file; every instance shares the one name.
        /// </summary>
        public static string NAZWA_PLIKU = "sellodopekaesustawienia.xml";

        /// <summary>
        /// The static field is read on each call, so an assignment to NAZWA_PLIKU changes the name
        /// returned by every existing instance.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// The field: target puts NonSerialized on the delegate field that backs the event, so
        /// formatter serialization of the settings does not try to serialize the subscribed
        /// handlers, such as a bound view.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The method is protected so derived classes can raise notifications. The null-conditional
        /// call does nothing when no handler is attached, as with a freshly created or deserialized
        /// instance before binding.
        /// </summary>
        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
