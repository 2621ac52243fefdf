/*
 * Holds a set of shipping options as plain fields and exposes each through a property that raises
 * PropertyChanged only when the stored value actually changes, so a bound view can edit them
 * two-way. The constructor sets a few starting values. Every other option starts at its type's
 * default: false, 0, null, or the enum's zero value. Odczytaj builds an instance from the file
 * named by NAZWA_PLIKU under the MiejsceZapisu.Ustawienia location, or falls back to a fresh one.
 * Zapisz writes the current field values back to that same file. Loading and saving are the only
 * way the settings outlive the process.
 */
namespace DorvaTor.SELLO.DO_POCZTY
{
    using Model.COMON;
    using ModelSTD.COMMON.ENUMS;
    using Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
    using System;
    using System.ComponentModel;
    /// <summary>
    /// Marked [Serializable] so the whole option set can be written and read back as one object by
    /// Serializacja, while INotifyPropertyChanged lets a view observe each change.
    /// </summary>
    [Serializable]
    public class UstawieniaSelloDoPrzesylkaBizneswa : INotifyPropertyChanged
    {
        /// <summary>
        /// Not set by the constructor, so a new instance starts at the GabarytBiznesowaType value
        /// that is numerically zero.
        /// </summary>
        private GabarytBiznesowaType _domyslnyGabaryt;

        /// <summary>
        /// The bool options below start false unless the constructor sets them through their
        /// property.
        /// </summary>
        private bool _ustawiajGabaryt;
        private bool _wstawiajWageZSello;
        /// <summary>
        /// Plain int with no range check in its setter, so zero or negative values are stored as
        /// given.
        /// </summary>
        private int _domyslnaWaga;
        private bool _ustawiajWageDomyslna;
        private bool _zaznaczOstroznie;
        /// <summary>
        /// This string, StalyTekstTytulu and StalyOpisZawartosci start null on a new instance; only
        /// IdNotatkiDlaPunktu gets a constructor value.
        /// </summary>
        private string _numerKontaBankowego;
        private bool _sprawdzanieZawartosciPrzezOdbiorce;
        private string _stalyTekstTytulu;
        private bool _dodajSymbolPaczkiDoTytulu;

        /// <summary>
        /// Starts as STANDARD via the constructor rather than the enum's zero value.
        /// </summary>
        private RodzajUbezpieczeniaType _rodzajUbezpieczenia;
        private bool _ubezpieczenieZWartosciTransakcji;
        private bool _ubezpieczenieZSello;
        private bool _ubezpieczenieDomyslne;
        /// <summary>
        /// Decimal options are stored without rounding or validation; see the setter note on scale.
        /// </summary>
        private decimal _domyslnaKwotaUbezpieczenia;
        private bool _zwiekszajUbezpieczenieDoKwotyPobrania;

        private bool _wartoscZWartosciTransakcji;
        private decimal _domyslnaWartoscPaczki;
        private bool _wartoscDomyslna;
        private bool _zwiekszajWartoscDoKwotyPobrania;

        private bool _dodajSymbolPaczkiDoOpisu;
        private bool _dodajNickKupujacegoDoOpisu;
        private bool _dodajNumerAukcjiDoOpisu;
        private bool _dodajNazweAukcjiDoOpisu;
        private bool _dodajNrKoncowy;
        private bool _dodajSymboleTowarow;

        /// <summary>
        /// Null on a fresh instance, so readers of this option must handle null as well as empty
        /// text.
        /// </summary>
        private string _stalyOpisZawartosci;
        private bool _szukajPunktuOdbioruW;
        private bool _szukajPunktuOdbioruWNotatkach;
        private string _idNotatkiDlaPunktu;
        /// <summary>
        /// Being const it is not an instance field, so it is never part of the serialized data.
        /// Odczytaj and Zapisz both use it, so renaming it makes a previously saved file
        /// unreachable and the next read falls back to defaults.
        /// </summary>
        private const string NAZWA_PLIKU = "sello_poczta_biznesowa_ustawienia.xml";

        /// <summary>
        /// Starting values are assigned through the properties, so each goes through the change
        /// guard. Nothing can be subscribed yet, so no listener sees these assignments.
        /// </summary>
        public UstawieniaSelloDoPrzesylkaBizneswa()
        {
            this.DodajSymbolPaczkiDoTytulu = true;
            this.RodzajUbezpieczenia = RodzajUbezpieczeniaType.STANDARD;
            this.WstawiajWageZSello = true;
            this.DodajSymbolPaczkiDoOpisu = true;
            this.SzukajPunktuOdbioruW = true;
            // Default marker text kept as a plain string; the setter stores any value, including
            // null or empty.
            this.IdNotatkiDlaPunktu = "adres punktu odbioru:";
        }

        /// <summary>
        /// Every property below follows the same shape: return the field, and on set compare first,
        /// return early on equality, then store and raise PropertyChanged with the name from
        /// nameof.
        /// </summary>
        public GabarytBiznesowaType DomyslnyGabaryt
        {
            get { return _domyslnyGabaryt; }
            set
            {
                // Skipping equal values means re-assigning the same value raises no event, which
                // keeps two-way bindings from echoing updates back and forth.
                if (_domyslnyGabaryt == value)
                    return;
                _domyslnyGabaryt = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyGabaryt)));
            }
        }

        public bool UstawiajGabaryt
        {
            get => _ustawiajGabaryt;
            set
            {
                if (_ustawiajGabaryt == value)
                    return;
                _ustawiajGabaryt = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajGabaryt)));
            }
        }

        public bool WstawiajWageZSello
        {
            get => _wstawiajWageZSello;
            set
            {
                if (_wstawiajWageZSello == value)
                    return;
                _wstawiajWageZSello = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajWageZSello)));
            }
        }

        /// <summary>
        /// Stored as a whole number, so fractional input from a view must be converted before it
        /// reaches this setter.
        /// </summary>
        public int DomyslnaWaga
        {
            get => _domyslnaWaga;
            set
            {
                if (_domyslnaWaga == value)
                    return;
                _domyslnaWaga = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaga)));
            }
        }

        public bool UstawiajWageDomyslna
        {
            get => _ustawiajWageDomyslna;
            set
            {
                if (_ustawiajWageDomyslna == value)
                    return;
                _ustawiajWageDomyslna = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajWageDomyslna)));
            }
        }

        public bool ZaznaczOstroznie
        {
            get => _zaznaczOstroznie;
            set
            {
                if (_zaznaczOstroznie == value)
                    return;
                _zaznaczOstroznie = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczOstroznie)));
            }
        }

        public string NumerKontaBankowego
        {
            get => _numerKontaBankowego;
            set
            {
                // Ordinal comparison is case-sensitive and culture-independent. Changing "abc" to
                // "ABC" stores the new text and raises the event. Two nulls count as equal, but
                // null and "" do not, so switching between them also notifies.
                if (string.Equals(_numerKontaBankowego, value, StringComparison.Ordinal))
                    return;
                _numerKontaBankowego = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerKontaBankowego)));
            }
        }

        public bool SprawdzanieZawartosciPrzezOdbiorce
        {
            get => _sprawdzanieZawartosciPrzezOdbiorce;
            set
            {
                if (_sprawdzanieZawartosciPrzezOdbiorce == value)
                    return;
                _sprawdzanieZawartosciPrzezOdbiorce = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(SprawdzanieZawartosciPrzezOdbiorce)));
            }
        }

        public string StalyTekstTytulu
        {
            get => _stalyTekstTytulu;
            set
            {
                if (string.Equals(_stalyTekstTytulu, value, StringComparison.Ordinal))
                    return;
                _stalyTekstTytulu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalyTekstTytulu)));
            }
        }

        public bool DodajSymbolPaczkiDoTytulu
        {
            get => _dodajSymbolPaczkiDoTytulu;
            set
            {
                if (_dodajSymbolPaczkiDoTytulu == value)
                    return;
                _dodajSymbolPaczkiDoTytulu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymbolPaczkiDoTytulu)));
            }
        }

        public RodzajUbezpieczeniaType RodzajUbezpieczenia
        {
            get => _rodzajUbezpieczenia;
            set
            {
                if (_rodzajUbezpieczenia == value)
                    return;
                _rodzajUbezpieczenia = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajUbezpieczenia)));
            }
        }
        public bool UbezpieczenieZWartosciTransakcji
        {
            get => _ubezpieczenieZWartosciTransakcji;
            set
            {
                if (_ubezpieczenieZWartosciTransakcji == value)
                    return;
                _ubezpieczenieZWartosciTransakcji = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieZWartosciTransakcji)));
            }
        }

        public bool UbezpieczenieZSello
        {
            get => _ubezpieczenieZSello;
            set
            {
                if (_ubezpieczenieZSello == value)
                    return;
                _ubezpieczenieZSello = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieZSello)));
            }
        }

        public bool UbezpieczenieDomyslne
        {
            get => _ubezpieczenieDomyslne;
            set
            {
                if (_ubezpieczenieDomyslne == value)
                    return;
                _ubezpieczenieDomyslne = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieDomyslne)));
            }
        }

        /// <summary>
        /// Decimal equality ignores scale.
        /// </summary>
        public decimal DomyslnaKwotaUbezpieczenia
        {
            get => _domyslnaKwotaUbezpieczenia;
            set
            {
                // Setting 100.00m when 100m is stored compares equal, returns early and keeps the
                // old representation with no event. Only a numerically different amount is stored
                // and notified.
                if (_domyslnaKwotaUbezpieczenia == value)
                    return;
                _domyslnaKwotaUbezpieczenia = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaKwotaUbezpieczenia)));
            }
        }

        public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get => _zwiekszajUbezpieczenieDoKwotyPobrania;
            set
            {
                if (_zwiekszajUbezpieczenieDoKwotyPobrania == value)
                    return;
                _zwiekszajUbezpieczenieDoKwotyPobrania = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwiekszajUbezpieczenieDoKwotyPobrania)));
            }
        }

        public bool WartoscZWartosciTransakcji
        {
            get => _wartoscZWartosciTransakcji;
            set
            {
                if (_wartoscZWartosciTransakcji == value)
                    return;
                _wartoscZWartosciTransakcji = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WartoscZWartosciTransakcji)));
            }
        }

        /// <summary>
        /// Same scale rule as DomyslnaKwotaUbezpieczenia: 5.0m over 5m is treated as no change.
        /// </summary>
        public decimal DomyslnaWartoscPaczki
        {
            get => _domyslnaWartoscPaczki;
            set
            {
                if (_domyslnaWartoscPaczki == value)
                    return;
                _domyslnaWartoscPaczki = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWartoscPaczki)));
            }
        }

        public bool WartoscDomyslna
        {
            get => _wartoscDomyslna;
            set
            {
                if (_wartoscDomyslna == value)
                    return;
                _wartoscDomyslna = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WartoscDomyslna)));
            }
        }

        public bool ZwiekszajWartoscDoKwotyPobrania
        {
            get => _zwiekszajWartoscDoKwotyPobrania;
            set
            {
                if (_zwiekszajWartoscDoKwotyPobrania == value)
                    return;
                _zwiekszajWartoscDoKwotyPobrania = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwiekszajWartoscDoKwotyPobrania)));
            }
        }

        public bool DodajSymbolPaczkiDoOpisu
        {
            get => _dodajSymbolPaczkiDoOpisu;
            set
            {
                if (_dodajSymbolPaczkiDoOpisu == value)
                    return;
                _dodajSymbolPaczkiDoOpisu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymbolPaczkiDoOpisu)));
            }
        }

        public bool DodajNickKupujacegoDoOpisu
        {
            get => _dodajNickKupujacegoDoOpisu;
            set
            {
                if (_dodajNickKupujacegoDoOpisu == value)
                    return;
                _dodajNickKupujacegoDoOpisu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNickKupujacegoDoOpisu)));
            }
        }

        public bool DodajNumerAukcjiDoOpisu
        {
            get => _dodajNumerAukcjiDoOpisu;
            set
            {
                if (_dodajNumerAukcjiDoOpisu == value)
                    return;
                _dodajNumerAukcjiDoOpisu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerAukcjiDoOpisu)));
            }
        }

        public bool DodajNazweAukcjiDoOpisu
        {
            get => _dodajNazweAukcjiDoOpisu;
            set
            {
                if (_dodajNazweAukcjiDoOpisu == value)
                    return;
                _dodajNazweAukcjiDoOpisu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNazweAukcjiDoOpisu)));
            }
        }

        public bool DodajNrKoncowy
        {
            get => _dodajNrKoncowy;
            set
            {
                if (_dodajNrKoncowy == value)
                    return;
                _dodajNrKoncowy = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNrKoncowy)));
            }
        }

        public bool DodajSymboleTowarow
        {
            get => _dodajSymboleTowarow;
            set
            {
                if (_dodajSymboleTowarow == value)
                    return;
                _dodajSymboleTowarow = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymboleTowarow)));
            }
        }

        public string StalyOpisZawartosci
        {
            get => _stalyOpisZawartosci;
            set
            {
                if (string.Equals(_stalyOpisZawartosci, value, StringComparison.Ordinal))
                    return;
                _stalyOpisZawartosci = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalyOpisZawartosci)));
            }
        }

        public bool SzukajPunktuOdbioruW
        {
            get => _szukajPunktuOdbioruW;
            set
            {
                if (_szukajPunktuOdbioruW == value)
                    return;
                _szukajPunktuOdbioruW = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(SzukajPunktuOdbioruW)));
            }
        }

        public bool SzukajPunktuOdbioruWNotatkach
        {
            get => _szukajPunktuOdbioruWNotatkach;
            set
            {
                if (_szukajPunktuOdbioruWNotatkach == value)
                    return;
                _szukajPunktuOdbioruWNotatkach = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(SzukajPunktuOdbioruWNotatkach)));
            }
        }

        public string IdNotatkiDlaPunktu
        {
            get => _idNotatkiDlaPunktu;
            set
            {
                if (string.Equals(_idNotatkiDlaPunktu, value, StringComparison.Ordinal))
                    return;
                _idNotatkiDlaPunktu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdNotatkiDlaPunktu)));
            }
        }

        /// <summary>
        /// Returns the stored settings, or a new instance carrying the constructor defaults when
        /// the deserializer yields null.
        /// </summary>
        public static UstawieniaSelloDoPrzesylkaBizneswa Odczytaj()
        {
            // The ?? fallback means callers never receive null from this method. Any exception
            // thrown by the deserializer is not caught here and reaches the caller.
            return Serializacja.DeSerializeObject<UstawieniaSelloDoPrzesylkaBizneswa>(NAZWA_PLIKU,
                       MiejsceZapisu.Ustawienia) ??
                   new UstawieniaSelloDoPrzesylkaBizneswa();
        }

        /// <summary>
        /// Persists the current field values under the same name and location that Odczytaj reads.
        /// It raises no PropertyChanged and does not touch the in-memory values.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// The field target puts NonSerialized on the compiler-generated delegate field.
        /// Subscribers such as views are then left out of any serialization that honours
        /// [Serializable]/[NonSerialized], and a deserialized instance starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected so a derived class can raise notifications for its own properties with the
        /// same event.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call reads the delegate once, so having no subscribers is a
            // no-op rather than a NullReferenceException.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
