/*
 * Holds the default values and on/off switches for preparing shipments, and saves and loads them
 * as one object. Odczytaj reads a stored instance under a fixed file name. If that read yields
 * null, it builds a new instance with the constructor's defaults. Zapisz writes the current
 * instance back using the same name and location. Every property setter compares the new value
 * with its backing field, and only when they differ does it store the value and call
 * RaisePropertyChanged, so listeners hear once per real change.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SUBIEKT_GT.DO_PEKAES
{
    /// <summary>
    /// Serializable lets formatter-based serializers persist the instance fields. The event's
    /// delegate field is excluded separately below, so subscribers are not stored along with the
    /// settings.
    /// </summary>
    [Serializable]
    public class SubiektGtDoPekaesUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Odczytaj and Zapisz share this name, so both address the same stored settings. Renaming
        /// it leaves settings saved under the old name unread, and Odczytaj then gets whatever the
        /// read returns for the new name.
        /// </summary>
        private const string NAZWA_PLIKU = "subiekt_gt_pekaes_ustawienia.xml";

        /// <summary>
        /// Each backing field holds the value of the property with the same name and is changed
        /// only through that property's setter. The two pick-up hours are the exception: the
        /// constructor assigns those fields directly.
        /// </summary>
        private KategoriaPekaes domyslnaKategoria;

        /// <summary>
        /// The pick-up hours are plain text and nothing here checks their format. Any string is
        /// accepted, null included, and the constructor starts both at "00:00".
        /// </summary>
        private string godzinaOdPodjecia;

        private string godzinaDoPodjecia;

        private bool dowozDoTerminala;

        private string domyslnyTypReferencji;

        private bool dodajNumerDokumentuDoReferencji;

        private bool dodajNumerZrodlowyDoReferencji;

        private bool dodajNumerKoncowyDoReferencji;

        private bool dodajNumerOryginaluDoReferencji;

        private bool dodajNumerDokumentuDoUwag;

        private bool dodajNumerZrodlowyDoUwag;

        private bool dodajNumerKoncowyDoUwag;

        private bool dodajNumerOryginaluDoUwag;

        private string staleUwagi;

        private bool wartoscZWartosciDokumentu;

        private bool wstawiajWartoscDomyslna;

        /// <summary>
        /// Like the other decimal defaults below, this starts at 0 unless set. The setter stores
        /// any decimal value without a range check.
        /// </summary>
        private decimal domyslnaWartosc;

        private bool zwiekszajWartoscDoKwotyPobrania;

        private string domyslnySymbolOpakowania;

        private bool wagaZDokumentu;

        private bool wstawiajDomyslnaWage;

        private decimal domyslnaWaga;

        private decimal domyslnaDlugosc;

        private decimal domyslnaSzerokosc;

        private decimal domyslnaWysokosc;

        /// <summary>
        /// Declared as decimal, unlike the int count of returnable packages below, so fractional
        /// values can be stored here.
        /// </summary>
        private decimal domyslnaIloscMiejsca;

        private int domyslnaIloscOpakowanZwrotnych;

        private decimal domyslnaObjetosc;

        private bool powiadomienieEmailOdbiorcyOPrzyjeciu;

        private bool powiadomienieEmailOdbiorcyOWydaniu;

        private bool powiadomienieSmsOdbiorcyOPrzyjeciu;

        private bool powiadomienieSmsOdbiorcyOWydaniu;

        private bool ustawiajWniesienie;

        private bool ustawiajWwiezienie;

        private bool ustawiajDokumentyZwrotne;

        /// <summary>
        /// No default is given in the constructor, so this stays null until it is set or loaded.
        /// </summary>
        private string domyslnyKodKrajuOdbiorcy;

        /// <summary>
        /// Sets first-run defaults: the parcel category, the "DOK." reference type, the document
        /// number added to both the reference and the remarks, weight taken from the document, and
        /// both pick-up hours at midnight. These go through the setters, but no handler can be
        /// attached yet, so no event is raised. Every other flag stays false, every other number 0
        /// and every other string null.
        /// </summary>
        public SubiektGtDoPekaesUstawienia()
        {
            DomyslnaKategoria = KategoriaPekaes.Paczkowa;
            DomyslnyTypReferencji = "DOK.";
            DodajNumerDokumentuDoReferencji = true;
            DodajNumerDokumentuDoUwag = true;

            // These assign the fields rather than the properties. During construction the result
            // is the same, because the event has no subscribers at this point.
            godzinaOdPodjecia = "00:00";
            godzinaDoPodjecia = "00:00";

            WagaZDokumentu = true;
        }

        /// <summary>
        /// The field: target applies NonSerialized to the compiler-generated delegate field behind
        /// the event. Handlers are therefore not written out with the settings, and after formatter
        /// deserialization that field is null.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Domyślna kategoria dla dokumentu
        /// </summary>
        public KategoriaPekaes DomyslnaKategoria
        {
            get { return domyslnaKategoria; }
            set
            {
                // Enum comparison: assigning the category that is already stored returns here and
                // raises nothing.
                if (domyslnaKategoria == value) return;
                domyslnaKategoria = value;
                RaisePropertyChanged(nameof(DomyslnaKategoria));
            }
        }

        /// <summary>
        /// Godzina od od podjęcia przesylki
        /// </summary>
        public string GodzinaOdPodjecia
        {
            get { return godzinaOdPodjecia; }
            set
            {
                // Ordinal comparison is exact and case-sensitive. Assigning "08:00" over "08:00"
                // raises nothing, but null and "" count as different, so replacing null with ""
                // stores it and raises an event.
                if (string.Equals(godzinaOdPodjecia, value, StringComparison.Ordinal)) return;
                godzinaOdPodjecia = value;
                RaisePropertyChanged(nameof(GodzinaOdPodjecia));
            }
        }

        /// <summary>
        /// Godzina do odbioru paczki
        /// </summary>
        public string GodzinaDoPodjecia
        {
            get { return godzinaDoPodjecia; }
            set
            {
                if (string.Equals(godzinaDoPodjecia, value, StringComparison.Ordinal)) return;
                godzinaDoPodjecia = value;
                RaisePropertyChanged(nameof(GodzinaDoPodjecia));
            }
        }

        /// <summary>
        /// Czy dowozic paczkę do terminalu
        /// </summary>
        public bool DowozDoTerminala
        {
            get { return dowozDoTerminala; }
            set
            {
                if (dowozDoTerminala == value) return;
                dowozDoTerminala = value;
                RaisePropertyChanged(nameof(DowozDoTerminala));
            }
        }

        /// <summary>
        /// Domyślny typ referencji dla nowych dokumentów
        /// </summary>
        public string DomyslnyTypReferencji
        {
            get { return domyslnyTypReferencji; }
            set
            {
                // The constructor sets "DOK.". Because the comparison is ordinal, "dok." counts as
                // a different value and is stored and announced.
                if (string.Equals(domyslnyTypReferencji, value, StringComparison.Ordinal)) return;
                domyslnyTypReferencji = value;
                RaisePropertyChanged(nameof(DomyslnyTypReferencji));
            }
        }

        /// <summary>
        /// Czy dodawać numer dokumentu do referencji
        /// </summary>
        public bool DodajNumerDokumentuDoReferencji
        {
            get { return dodajNumerDokumentuDoReferencji; }
            set
            {
                // Every boolean setter uses this guard: writing back the value already held
                // returns early, so listeners get no second notification for a toggle that did not
                // change.
                if (dodajNumerDokumentuDoReferencji == value) return;
                dodajNumerDokumentuDoReferencji = value;
                RaisePropertyChanged(nameof(DodajNumerDokumentuDoReferencji));
            }
        }

        /// <summary>
        /// Czy dodawać numer źródłowy dokumentu do referencji
        /// </summary>
        public bool DodajNumerZrodlowyDoReferencji
        {
            get { return dodajNumerZrodlowyDoReferencji; }
            set
            {
                if (dodajNumerZrodlowyDoReferencji == value) return;
                dodajNumerZrodlowyDoReferencji = value;
                RaisePropertyChanged(nameof(DodajNumerZrodlowyDoReferencji));
            }
        }

        /// <summary>
        /// Czy dodawać numer końcowy dokumentu do referencji
        /// </summary>
        public bool DodajNumerKoncowyDoReferencji
        {
            get { return dodajNumerKoncowyDoReferencji; }
            set
            {
                if (dodajNumerKoncowyDoReferencji == value) return;
                dodajNumerKoncowyDoReferencji = value;
                RaisePropertyChanged(nameof(DodajNumerKoncowyDoReferencji));
            }
        }

        /// <summary>
        /// Czy dodawać numer oryginału dokumentu do referencji
        /// </summary>
        public bool DodajNumerOryginaluDoReferencji
        {
            get { return dodajNumerOryginaluDoReferencji; }
            set
            {
                if (dodajNumerOryginaluDoReferencji == value) return;
                dodajNumerOryginaluDoReferencji = value;
                RaisePropertyChanged(nameof(DodajNumerOryginaluDoReferencji));
            }
        }

        /// <summary>
        /// Czy dodawać numer dokumentu do Uwag
        /// </summary>
        public bool DodajNumerDokumentuDoUwag
        {
            get { return dodajNumerDokumentuDoUwag; }
            set
            {
                if (dodajNumerDokumentuDoUwag == value) return;
                dodajNumerDokumentuDoUwag = value;
                RaisePropertyChanged(nameof(DodajNumerDokumentuDoUwag));
            }
        }

        /// <summary>
        /// Czy dodawać numer źródłowy dokumentu do uwag
        /// </summary>
        public bool DodajNumerZrodlowyDoUwag
        {
            get { return dodajNumerZrodlowyDoUwag; }
            set
            {
                if (dodajNumerZrodlowyDoUwag == value) return;
                dodajNumerZrodlowyDoUwag = value;
                RaisePropertyChanged(nameof(DodajNumerZrodlowyDoUwag));
            }
        }

        /// <summary>
        /// Czy dodawać numer końcowy dokumentu do uwag
        /// </summary>
        public bool DodajNumerKoncowyDoUwag
        {
            get { return dodajNumerKoncowyDoUwag; }
            set
            {
                if (dodajNumerKoncowyDoUwag == value) return;
                dodajNumerKoncowyDoUwag = value;
                RaisePropertyChanged(nameof(DodajNumerKoncowyDoUwag));
            }
        }

        /// <summary>
        /// Czy dodawać numer oryginału dokumentu do uwag
        /// </summary>
        public bool DodajNumerOryginaluDoUwag
        {
            get { return dodajNumerOryginaluDoUwag; }
            set
            {
                if (dodajNumerOryginaluDoUwag == value) return;
                dodajNumerOryginaluDoUwag = value;
                RaisePropertyChanged(nameof(DodajNumerOryginaluDoUwag));
            }
        }

        /// <summary>
        /// Stałe uwagi 
        /// </summary>
        public string StaleUwagi
        {
            get { return staleUwagi; }
            set
            {
                // This starts as null. Assigning null again returns early because string.Equals
                // treats two nulls as equal.
                if (string.Equals(staleUwagi, value, StringComparison.Ordinal)) return;
                staleUwagi = value;
                RaisePropertyChanged(nameof(StaleUwagi));
            }
        }

        /// <summary>
        /// Czy WARTOSC paczki powinna pobierany być z wartości dokumentu
        /// </summary>
        public bool WartoscZWartosciDokumentu
        {
            get { return wartoscZWartosciDokumentu; }
            set
            {
                if (wartoscZWartosciDokumentu == value) return;
                wartoscZWartosciDokumentu = value;
                RaisePropertyChanged(nameof(WartoscZWartosciDokumentu));
            }
        }

        /// <summary>
        /// Czy automatycznie wstawiac do dokmeumenu Wartość Domyślna
        /// </summary>
        public bool WstawiajWartoscDomyslna
        {
            get { return wstawiajWartoscDomyslna; }
            set
            {
                if (wstawiajWartoscDomyslna == value) return;
                wstawiajWartoscDomyslna = value;
                RaisePropertyChanged(nameof(WstawiajWartoscDomyslna));
            }
        }

        /// <summary>
        /// Domyślna WARTOSC paczki
        /// </summary>
        public decimal DomyslnaWartosc
        {
            get { return domyslnaWartosc; }
            set
            {
                // Decimal equality ignores scale. If 10.0 is stored and 10.00 is assigned, they
                // compare equal, so the field keeps 10.0 and no event is raised; the stored scale
                // therefore depends on which form was set first.
                if (domyslnaWartosc == value) return;
                domyslnaWartosc = value;
                RaisePropertyChanged(nameof(DomyslnaWartosc));
            }
        }

        /// <summary>
        /// Czy zwiekszać dla pobrania aby wartosc przesyłki była wieksza lub równa kwocie COD
        /// </summary>
        public bool ZwiekszajWartoscDoKwotyPobrania
        {
            get { return zwiekszajWartoscDoKwotyPobrania; }
            set
            {
                // The setter only keeps the flag. Raising the value up to the cash-on-delivery
                // amount is left to whichever code reads this switch.
                if (zwiekszajWartoscDoKwotyPobrania == value) return;
                zwiekszajWartoscDoKwotyPobrania = value;
                RaisePropertyChanged(nameof(ZwiekszajWartoscDoKwotyPobrania));
            }
        }

        /// <summary>
        /// Domyślny symbol opakowania
        /// </summary>
        public string DomyslnySymbolOpakowania
        {
            get { return domyslnySymbolOpakowania; }
            set
            {
                if (string.Equals(domyslnySymbolOpakowania, value, StringComparison.Ordinal)) return;
                domyslnySymbolOpakowania = value;
                RaisePropertyChanged(nameof(DomyslnySymbolOpakowania));
            }
        }

        /// <summary>
        /// Czy waga paczki powinna pobierany być z wagi dokumentu
        /// </summary>
        public bool WagaZDokumentu
        {
            get { return wagaZDokumentu; }
            set
            {
                // This is true from the constructor, so the first assignment of false is a real
                // change and raises an event, while assigning true at start-up does not.
                if (wagaZDokumentu == value) return;
                wagaZDokumentu = value;
                RaisePropertyChanged(nameof(WagaZDokumentu));
            }
        }

        /// <summary>
        /// Czy automaytczenie wstawiac do dokmeumrnty domyślną wagę
        /// </summary>
        public bool WstawiajDomyslnaWage
        {
            get { return wstawiajDomyslnaWage; }
            set
            {
                if (wstawiajDomyslnaWage == value) return;
                wstawiajDomyslnaWage = value;
                RaisePropertyChanged(nameof(WstawiajDomyslnaWage));
            }
        }

        /// <summary>
        /// Domyślna waga paczki
        /// </summary>
        public decimal DomyslnaWaga
        {
            get { return domyslnaWaga; }
            set
            {
                // The same scale rule applies here: assigning 2.500 over 2.5 is treated as no
                // change.
                if (domyslnaWaga == value) return;
                domyslnaWaga = value;
                RaisePropertyChanged(nameof(DomyslnaWaga));
            }
        }

        /// <summary>
        /// Domyślna długosc
        /// </summary>
        public decimal DomyslnaDlugosc
        {
            get { return domyslnaDlugosc; }
            set
            {
                if (domyslnaDlugosc == value) return;
                domyslnaDlugosc = value;
                RaisePropertyChanged(nameof(DomyslnaDlugosc));
            }
        }

        /// <summary>
        /// Domyślna szerokosc
        /// </summary>
        public decimal DomyslnaSzerokosc
        {
            get { return domyslnaSzerokosc; }
            set
            {
                if (domyslnaSzerokosc == value) return;
                domyslnaSzerokosc = value;
                RaisePropertyChanged(nameof(DomyslnaSzerokosc));
            }
        }

        /// <summary>
        /// Domyślna wysokosc
        /// </summary>
        public decimal DomyslnaWysokosc
        {
            get { return domyslnaWysokosc; }
            set
            {
                if (domyslnaWysokosc == value) return;
                domyslnaWysokosc = value;
                RaisePropertyChanged(nameof(DomyslnaWysokosc));
            }
        }

        /// <summary>
        /// Domyslna liczba miejsc
        /// </summary>
        public decimal DomyslnaIloscMiejsca
        {
            get { return domyslnaIloscMiejsca; }
            set
            {
                // With a decimal count, 1.5 is stored as given. Nothing rounds it to a whole
                // number here.
                if (domyslnaIloscMiejsca == value) return;
                domyslnaIloscMiejsca = value;
                RaisePropertyChanged(nameof(DomyslnaIloscMiejsca));
            }
        }

        /// <summary>
        /// Domyslna liczba opakowań zwrotnych 
        /// </summary>
        public int DomyslnaIloscOpakowanZwrotnych
        {
            get { return domyslnaIloscOpakowanZwrotnych; }
            set
            {
                // Int comparison: any different integer, including a negative one, is stored and
                // announced.
                if (domyslnaIloscOpakowanZwrotnych == value) return;
                domyslnaIloscOpakowanZwrotnych = value;
                RaisePropertyChanged(nameof(DomyslnaIloscOpakowanZwrotnych));
            }
        }

        /// <summary>
        /// Domyślna objetosc
        /// </summary>
        public decimal DomyslnaObjetosc
        {
            get { return domyslnaObjetosc; }
            set
            {
                if (domyslnaObjetosc == value) return;
                domyslnaObjetosc = value;
                RaisePropertyChanged(nameof(DomyslnaObjetosc));
            }
        }

        /// <summary>
        /// Czy wysyłać powiadomienie email odbiorcy o przyjęciu przesyłki
        /// </summary>
        public bool PowiadomienieEmailOdbiorcyOPrzyjeciu
        {
            get { return powiadomienieEmailOdbiorcyOPrzyjeciu; }
            set
            {
                // The four notification switches are independent booleans that all start false, so
                // e-mail and SMS for acceptance and for release are each enabled separately.
                if (powiadomienieEmailOdbiorcyOPrzyjeciu == value) return;
                powiadomienieEmailOdbiorcyOPrzyjeciu = value;
                RaisePropertyChanged(nameof(PowiadomienieEmailOdbiorcyOPrzyjeciu));
            }
        }

        /// <summary>
        /// Czy wysyłać powiadomienie email odbiorcy o wydaniu przesyłki
        /// </summary>
        public bool PowiadomienieEmailOdbiorcyOWydaniu
        {
            get { return powiadomienieEmailOdbiorcyOWydaniu; }
            set
            {
                if (powiadomienieEmailOdbiorcyOWydaniu == value) return;
                powiadomienieEmailOdbiorcyOWydaniu = value;
                RaisePropertyChanged(nameof(PowiadomienieEmailOdbiorcyOWydaniu));
            }
        }

        /// <summary>
        /// Czy wysyłać powiadomienie sms odbiorcy o przyjęciu przesyłki
        /// </summary>
        public bool PowiadomienieSmsOdbiorcyOPrzyjeciu
        {
            get { return powiadomienieSmsOdbiorcyOPrzyjeciu; }
            set
            {
                if (powiadomienieSmsOdbiorcyOPrzyjeciu == value) return;
                powiadomienieSmsOdbiorcyOPrzyjeciu = value;
                RaisePropertyChanged(nameof(PowiadomienieSmsOdbiorcyOPrzyjeciu));
            }
        }

        /// <summary>
        /// Czy wysyłać powiadomienie sms odbiorcy o wydaniu przesyłki
        /// </summary>
        public bool PowiadomienieSmsOdbiorcyOWydaniu
        {
            get { return powiadomienieSmsOdbiorcyOWydaniu; }
            set
            {
                if (powiadomienieSmsOdbiorcyOWydaniu == value) return;
                powiadomienieSmsOdbiorcyOWydaniu = value;
                RaisePropertyChanged(nameof(PowiadomienieSmsOdbiorcyOWydaniu));
            }
        }

        /// <summary>
        /// Czy ustawiać wniesienie przesyłki
        /// </summary>
        public bool UstawiajWniesienie
        {
            get { return ustawiajWniesienie; }
            set
            {
                // This starts false like the other service switches. Each setter raises its own
                // property name, so listeners can tell which option changed.
                if (ustawiajWniesienie == value) return;
                ustawiajWniesienie = value;
                RaisePropertyChanged(nameof(UstawiajWniesienie));
            }
        }

        /// <summary>
        /// Czy ustawiać wwiezienie przesyłki
        /// </summary>
        public bool UstawiajWwiezienie
        {
            get { return ustawiajWwiezienie; }
            set
            {
                if (ustawiajWwiezienie == value) return;
                ustawiajWwiezienie = value;
                RaisePropertyChanged(nameof(UstawiajWwiezienie));
            }
        }

        /// <summary>
        /// Czy funkcja dokumentuy zwrotne jest aktywna
        /// </summary>
        public bool UstawiajDokumentyZwrotne
        {
            get { return ustawiajDokumentyZwrotne; }
            set
            {
                if (ustawiajDokumentyZwrotne == value) return;
                ustawiajDokumentyZwrotne = value;
                RaisePropertyChanged(nameof(UstawiajDokumentyZwrotne));
            }
        }

        /// <summary>
        /// Domyślny kod kraju odbiorcy przesyłki
        /// </summary>
        public string DomyslnyKodKrajuOdbiorcy
        {
            get { return domyslnyKodKrajuOdbiorcy; }
            set
            {
                // Country codes are compared ordinally, so "pl" and "PL" are distinct values and
                // switching between them raises an event.
                if (string.Equals(domyslnyKodKrajuOdbiorcy, value, StringComparison.Ordinal)) return;
                domyslnyKodKrajuOdbiorcy = value;
                RaisePropertyChanged(nameof(DomyslnyKodKrajuOdbiorcy));
            }
        }


        /// <summary>
        /// This static factory returns the settings read from the Ustawienia location under
        /// NAZWA_PLIKU. When that read returns null, ?? substitutes a fresh instance with the
        /// constructor defaults, so callers get a non-null object unless the read throws. That
        /// substitute is not stored until Zapisz is called on it.
        /// </summary>
        public static SubiektGtDoPekaesUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<SubiektGtDoPekaesUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ??
                   new SubiektGtDoPekaesUstawienia();
        }

        public void Zapisz()
        {
            // This passes the whole instance with the same file name and location arguments that
            // Odczytaj uses to read.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// The handler is copied to a local first, so a handler removed on another thread between
        /// the null check and the call cannot cause a null reference. With no subscribers nothing
        /// happens. The method is protected so a derived class can announce its own property names.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                // The sender is this instance and the argument carries only the property name, so
                // listeners read the new value back through the property itself.
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
