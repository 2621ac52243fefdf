/*
 * Holds the Sello parcel-service settings as one object that a bound window edits and that stores
 * itself in a file of its own. Each property wraps a private field. A write that equals the old
 * value is skipped. Otherwise the value is stored and PropertyChanged is raised with the
 * property's name, so bound controls refresh only on real changes. Zapisz hands the whole object
 * to Serializacja under a fixed file name in the settings location. Odczytaj reads it back, and
 * falls back to a new object with default field values when the read yields null.
 */
namespace DorvaTor.SELLO.DO_POCZTY
{
    using System;
    using System.ComponentModel;
    using DorvaTor.Model.COMON;
    using DorvaTor.ModelSTD.COMMON.ENUMS;

    /// <summary>
    /// Settings of PaczkaDoUslugaPaczkowaUstawienia, kept in their own file.
    /// </summary>
    [Serializable]
    public class PaczkaDoUslugaPaczkowaUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Zapisz and Odczytaj both use this name. If it changes, Odczytaj looks under the new
        /// name, so values saved under the old one are not found and the defaults come back.
        /// </summary>
        private const string NAZWA_PLIKU = "paczka_do_usluga_paczkowa_ustawienia.xml";

        /// <summary>
        /// On a new object these fields start at the language defaults: false for the flags, 0 for
        /// the numbers and the enum, and null for the strings.
        /// </summary>
        private bool _dodajNazweAukcjiDoOpisu;
        private bool _dodajNickKupujacegoDoOpisu;
        private bool _dodajNrKoncowy;
        private bool _dodajNumerAukcjiDoOpisu;
        private bool _dodajSymbolPaczkiDoOpisu;
        private bool _dodajSymbolPaczkiDoTytulu;
        private bool _dodajSymboleTowarow;
        private decimal _domyslnaKwotaUbezpieczenia;
        private int _domyslnaWaga;
        private decimal _domyslnaWartoscPaczki;
        private string _numerKontaBankowego;
        /// <summary>
        /// The global:: qualifier resolves the enum from the root namespace, so a like-named
        /// namespace reachable from DorvaTor.SELLO.DO_POCZTY cannot capture the name.
        /// </summary>
        private global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RodzajUbezpieczeniaType _rodzajUbezpieczenia;
        private bool _sprawdzanieZawartosciPrzezOdbiorce;
        private string _stalyOpisZawartosci;
        private string _stalyTekstTytulu;
        private bool _szukajPunktuOdbioru;
        private bool _ubezpieczenieDomyslne;
        private bool _ubezpieczenieZSello;
        private bool _ubezpieczenieZWartosciTransakcji;
        private bool _ustawiajWageDomyslna;
        private bool _wartoscZWartosciTransakcji;
        private bool _wstawiajWageZSello;
        private bool _zwiekszajUbezpieczenieDoKwotyPobrania;
        private bool _zwiekszajWartoscDoKwotyPobrania;

        public bool DodajNazweAukcjiDoOpisu
        {
            get { return _dodajNazweAukcjiDoOpisu; }
            set
            {
                // object.Equals boxes both bools and compares their values. Setting true over true
                // returns here without raising PropertyChanged, so writing the value a control
                // already shows raises no event.
                if (Equals(_dodajNazweAukcjiDoOpisu, value)) return;
                _dodajNazweAukcjiDoOpisu = value;
                // The field is stored before the event is raised, so a handler that reads the
                // property gets the new value. nameof keeps the event's name in step if the
                // property is renamed.
                OnPropertyChanged(nameof(DodajNazweAukcjiDoOpisu));
            }
        }

        public bool DodajNickKupujacegoDoOpisu
        {
            get { return _dodajNickKupujacegoDoOpisu; }
            set
            {
                if (Equals(_dodajNickKupujacegoDoOpisu, value)) return;
                _dodajNickKupujacegoDoOpisu = value;
                OnPropertyChanged(nameof(DodajNickKupujacegoDoOpisu));
            }
        }

        public bool DodajNrKoncowy
        {
            get { return _dodajNrKoncowy; }
            set
            {
                if (Equals(_dodajNrKoncowy, value)) return;
                _dodajNrKoncowy = value;
                OnPropertyChanged(nameof(DodajNrKoncowy));
            }
        }

        public bool DodajNumerAukcjiDoOpisu
        {
            get { return _dodajNumerAukcjiDoOpisu; }
            set
            {
                if (Equals(_dodajNumerAukcjiDoOpisu, value)) return;
                _dodajNumerAukcjiDoOpisu = value;
                OnPropertyChanged(nameof(DodajNumerAukcjiDoOpisu));
            }
        }

        public bool DodajSymbolPaczkiDoOpisu
        {
            get { return _dodajSymbolPaczkiDoOpisu; }
            set
            {
                if (Equals(_dodajSymbolPaczkiDoOpisu, value)) return;
                _dodajSymbolPaczkiDoOpisu = value;
                OnPropertyChanged(nameof(DodajSymbolPaczkiDoOpisu));
            }
        }

        public bool DodajSymbolPaczkiDoTytulu
        {
            get { return _dodajSymbolPaczkiDoTytulu; }
            set
            {
                if (Equals(_dodajSymbolPaczkiDoTytulu, value)) return;
                _dodajSymbolPaczkiDoTytulu = value;
                OnPropertyChanged(nameof(DodajSymbolPaczkiDoTytulu));
            }
        }

        public bool DodajSymboleTowarow
        {
            get { return _dodajSymboleTowarow; }
            set
            {
                if (Equals(_dodajSymboleTowarow, value)) return;
                _dodajSymboleTowarow = value;
                OnPropertyChanged(nameof(DodajSymboleTowarow));
            }
        }

        /// <summary>
        /// Decimal equality ignores trailing zeros. Changing 100.0 to 100.00 counts as no change:
        /// the field keeps 100.0 with its old scale, and no event is raised.
        /// </summary>
        public decimal DomyslnaKwotaUbezpieczenia
        {
            get { return _domyslnaKwotaUbezpieczenia; }
            set
            {
                if (Equals(_domyslnaKwotaUbezpieczenia, value)) return;
                _domyslnaKwotaUbezpieczenia = value;
                OnPropertyChanged(nameof(DomyslnaKwotaUbezpieczenia));
            }
        }

        public int DomyslnaWaga
        {
            get { return _domyslnaWaga; }
            set
            {
                if (Equals(_domyslnaWaga, value)) return;
                _domyslnaWaga = value;
                OnPropertyChanged(nameof(DomyslnaWaga));
            }
        }

        public decimal DomyslnaWartoscPaczki
        {
            get { return _domyslnaWartoscPaczki; }
            set
            {
                if (Equals(_domyslnaWartoscPaczki, value)) return;
                _domyslnaWartoscPaczki = value;
                OnPropertyChanged(nameof(DomyslnaWartoscPaczki));
            }
        }

        /// <summary>
        /// For strings, object.Equals compares content and treats two nulls as equal. Null to null,
        /// or "abc" to another "abc", raises nothing. Null to an empty string is a change and does
        /// raise the event.
        /// </summary>
        public string NumerKontaBankowego
        {
            get { return _numerKontaBankowego; }
            set
            {
                if (Equals(_numerKontaBankowego, value)) return;
                _numerKontaBankowego = value;
                OnPropertyChanged(nameof(NumerKontaBankowego));
            }
        }

        /// <summary>
        /// Enum values compare by their underlying number, so assigning the same member again is
        /// ignored. A new object holds the value 0 here.
        /// </summary>
        public global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RodzajUbezpieczeniaType RodzajUbezpieczenia
        {
            get { return _rodzajUbezpieczenia; }
            set
            {
                if (Equals(_rodzajUbezpieczenia, value)) return;
                _rodzajUbezpieczenia = value;
                OnPropertyChanged(nameof(RodzajUbezpieczenia));
            }
        }

        public bool SprawdzanieZawartosciPrzezOdbiorce
        {
            get { return _sprawdzanieZawartosciPrzezOdbiorce; }
            set
            {
                if (Equals(_sprawdzanieZawartosciPrzezOdbiorce, value)) return;
                _sprawdzanieZawartosciPrzezOdbiorce = value;
                OnPropertyChanged(nameof(SprawdzanieZawartosciPrzezOdbiorce));
            }
        }

        public string StalyOpisZawartosci
        {
            get { return _stalyOpisZawartosci; }
            set
            {
                if (Equals(_stalyOpisZawartosci, value)) return;
                _stalyOpisZawartosci = value;
                OnPropertyChanged(nameof(StalyOpisZawartosci));
            }
        }

        public string StalyTekstTytulu
        {
            get { return _stalyTekstTytulu; }
            set
            {
                if (Equals(_stalyTekstTytulu, value)) return;
                _stalyTekstTytulu = value;
                OnPropertyChanged(nameof(StalyTekstTytulu));
            }
        }

        public bool SzukajPunktuOdbioru
        {
            get { return _szukajPunktuOdbioru; }
            set
            {
                if (Equals(_szukajPunktuOdbioru, value)) return;
                _szukajPunktuOdbioru = value;
                OnPropertyChanged(nameof(SzukajPunktuOdbioru));
            }
        }

        public bool UbezpieczenieDomyslne
        {
            get { return _ubezpieczenieDomyslne; }
            set
            {
                if (Equals(_ubezpieczenieDomyslne, value)) return;
                _ubezpieczenieDomyslne = value;
                OnPropertyChanged(nameof(UbezpieczenieDomyslne));
            }
        }

        public bool UbezpieczenieZSello
        {
            get { return _ubezpieczenieZSello; }
            set
            {
                if (Equals(_ubezpieczenieZSello, value)) return;
                _ubezpieczenieZSello = value;
                OnPropertyChanged(nameof(UbezpieczenieZSello));
            }
        }

        public bool UbezpieczenieZWartosciTransakcji
        {
            get { return _ubezpieczenieZWartosciTransakcji; }
            set
            {
                if (Equals(_ubezpieczenieZWartosciTransakcji, value)) return;
                _ubezpieczenieZWartosciTransakcji = value;
                OnPropertyChanged(nameof(UbezpieczenieZWartosciTransakcji));
            }
        }

        public bool UstawiajWageDomyslna
        {
            get { return _ustawiajWageDomyslna; }
            set
            {
                if (Equals(_ustawiajWageDomyslna, value)) return;
                _ustawiajWageDomyslna = value;
                OnPropertyChanged(nameof(UstawiajWageDomyslna));
            }
        }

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

        public bool WstawiajWageZSello
        {
            get { return _wstawiajWageZSello; }
            set
            {
                if (Equals(_wstawiajWageZSello, value)) return;
                _wstawiajWageZSello = value;
                OnPropertyChanged(nameof(WstawiajWageZSello));
            }
        }

        public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get { return _zwiekszajUbezpieczenieDoKwotyPobrania; }
            set
            {
                if (Equals(_zwiekszajUbezpieczenieDoKwotyPobrania, value)) return;
                _zwiekszajUbezpieczenieDoKwotyPobrania = value;
                OnPropertyChanged(nameof(ZwiekszajUbezpieczenieDoKwotyPobrania));
            }
        }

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
        /// The setters never save anything, so edits are kept only if this call runs. It writes the
        /// current values of all properties at once.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        public static PaczkaDoUslugaPaczkowaUstawienia Odczytaj()
        {
            // The ?? turns a null result into a new object, so callers never get null from here.
            // When the read yields null they get defaults: flags off, amounts 0 and strings null.
            return Serializacja.DeSerializeObject<PaczkaDoUslugaPaczkowaUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new PaczkaDoUslugaPaczkowaUstawienia();
        }

        /// <summary>
        /// field: puts NonSerialized on the event's hidden delegate field, which [Serializable]
        /// would otherwise include. This keeps the subscribed handlers from being serialized along
        /// with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            // The null-conditional call does nothing when no handler is attached. That is the case
            // for the object Odczytaj creates until someone subscribes.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
