/*
 * Holds the options for turning Sello orders into Allegro parcel shipments: delivery, title,
 * insurance, declared value, parcel description and pickup-point lookup. Each option is a property
 * whose setter stores the value and raises PropertyChanged only when the value actually changes.
 * The subscriber list is updated with lock-free compare-and-swap loops. The whole object is
 * persisted through Serializacja: Odczytaj loads a saved instance or falls back to constructor
 * defaults, and Zapisz writes the current state back to the same file and location. Setters never
 * save on their own, so nothing reaches storage until Zapisz is called.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.SELLO.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// Marks the type for runtime serialization; together with NonSerialized on the handler field,
    /// this keeps subscribers out of the saved state when the serializer honours these attributes.
    /// </summary>
    [System.Serializable]
    public class SelloDoAllegroValrovia48Ustawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Sets the non-zero defaults: four switches on and STANDARD insurance. Every other field
        /// keeps its language default (false, 0 or null). Odczytaj also returns this state when
        /// nothing is read back.
        /// </summary>
        public SelloDoAllegroValrovia48Ustawienia()
        {
            this.DodajSymbolPaczkiDoTytulu = true;
            this.RodzajUbezpieczenia = RodzajUbezpieczeniaType.STANDARD;
            this.WstawiajWageZSello = true;

            this.DodajSymbolPaczkiDoOpisu = true;

            this.SzukajPunktuOdbioruWNotatkach = true;
        }

        /// <summary>
        /// Shared by Odczytaj and Zapisz; changing it points both at a different file, so settings
        /// saved under the old name are no longer read.
        /// </summary>
        private const string NAZWA_PLIKU = "sello_SelloDoAllegroValrovia48Ustawienia_ustawienia.xml";

        #region EVENTY
        /// <summary>
        /// Subscribers such as bound views are runtime-only and must not be written into the
        /// settings file.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler m_propertyChanged;

        /// <summary>
        /// Custom accessors replace the compiler-generated ones but follow the same lock-free
        /// scheme, so concurrent subscribe and unsubscribe calls never lose a handler.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler = m_propertyChanged;
                PropertyChangedEventHandler assumed;
                // Delegates are immutable, so Combine builds a new list. CompareExchange installs
                // it only if the field still holds the list it was built from. If two threads add
                // at once, the loser gets back the winner's list, loops, and combines onto it, so
                // both handlers end up subscribed.
                do
                {
                    assumed = handler;
                    PropertyChangedEventHandler newValue = (PropertyChangedEventHandler)Delegate.Combine(assumed, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref m_propertyChanged, newValue, assumed);
                }
                while ((object)handler != assumed);
            }

            remove
            {
                PropertyChangedEventHandler handler = m_propertyChanged;
                PropertyChangedEventHandler assumed;
                // Same retry loop as add. Removing a handler that is not subscribed returns the
                // unchanged list, so the swap succeeds as a no-op. Removing the last handler
                // stores null.
                do
                {
                    assumed = handler;
                    PropertyChangedEventHandler newValue = (PropertyChangedEventHandler)Delegate.Remove(assumed, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref m_propertyChanged, newValue, assumed);
                }
                while ((object)handler != assumed);
            }
        }

        /// <summary>
        /// Raises PropertyChanged for the given property; every setter below calls it after storing
        /// the new value.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local means an unsubscribe on another thread between the null check and
            // the call cannot cause a NullReferenceException. Handlers present at the moment of
            // the copy are the ones invoked.
            PropertyChangedEventHandler temp = m_propertyChanged;

            if (temp != null)
            {
                temp(this, eventArgs);
            }
        }

        #endregion

        #region OPCJE DOSTAWY

        /// <summary>
        /// Every property in this class follows the pattern seen here: compare, return early if
        /// equal, otherwise store and notify using the property name from nameof.
        /// </summary>
        private GabarytBiznesowaType domyslnyGabaryt;
        public GabarytBiznesowaType DomyslnyGabaryt
        {
            get { return domyslnyGabaryt; }
            set
            {
                // The early return suppresses redundant notifications, so assigning the current
                // value again leaves listeners untouched.
                if (domyslnyGabaryt == value) return;
                domyslnyGabaryt = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyGabaryt)));
            }
        }

        private bool ustawiajGabaryt;
        public bool UstawiajGabaryt
        {
            get { return ustawiajGabaryt; }
            set
            {
                if (ustawiajGabaryt == value) return;
                ustawiajGabaryt = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajGabaryt)));
            }
        }

        private bool wstawiajWageZSello;
        public bool WstawiajWageZSello
        {
            get { return wstawiajWageZSello; }
            set
            {
                if (wstawiajWageZSello == value) return;
                wstawiajWageZSello = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajWageZSello)));
            }
        }

        /// <summary>
        /// No range check is applied; any int, including zero or a negative value, is stored and
        /// announced.
        /// </summary>
        private int domyslnaWaga;
        public int DomyslnaWaga
        {
            get { return domyslnaWaga; }
            set
            {
                if (domyslnaWaga == value) return;
                domyslnaWaga = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaga)));
            }
        }

        private bool ustawiajWageDomyslna;
        public bool UstawiajWageDomyslna
        {
            get { return ustawiajWageDomyslna; }
            set
            {
                if (ustawiajWageDomyslna == value) return;
                ustawiajWageDomyslna = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajWageDomyslna)));
            }
        }

        private bool zaznaczOstroznie;
        public bool ZaznaczOstroznie
        {
            get { return zaznaczOstroznie; }
            set
            {
                if (zaznaczOstroznie == value) return;
                zaznaczOstroznie = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczOstroznie)));
            }
        }

        /// <summary>
        /// String == compares contents ordinally, but null and "" differ, so changing null to an
        /// empty string still raises the event.
        /// </summary>
        private string numerKontaBankowego;
        public string NumerKontaBankowego
        {
            get { return numerKontaBankowego; }
            set
            {
                if (numerKontaBankowego == value) return;
                numerKontaBankowego = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerKontaBankowego)));
            }
        }

        private bool sprawdzanieZawartosciPrzezOdbiorce;
        public bool SprawdzanieZawartosciPrzezOdbiorce
        {
            get { return sprawdzanieZawartosciPrzezOdbiorce; }
            set
            {
                if (sprawdzanieZawartosciPrzezOdbiorce == value) return;
                sprawdzanieZawartosciPrzezOdbiorce = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(SprawdzanieZawartosciPrzezOdbiorce)));
            }
        }

        #endregion

        #region OPCJE TYTULU

        /// <summary>
        /// The backing field's name differs from the property's, but notifications carry the
        /// property name, which is what bound listeners match on.
        /// </summary>
        private string stalaTytulu;
        public string StalyTekstTytulu
        {
            get { return stalaTytulu; }
            set
            {
                if (stalaTytulu == value) return;
                stalaTytulu = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalyTekstTytulu)));
            }
        }

        private bool dodajSymbolPaczkiDoTytulu;
        public bool DodajSymbolPaczkiDoTytulu
        {
            get { return dodajSymbolPaczkiDoTytulu; }
            set
            {
                if (dodajSymbolPaczkiDoTytulu == value) return;
                dodajSymbolPaczkiDoTytulu = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymbolPaczkiDoTytulu)));
            }
        }

        #endregion

        #region OPCJE UBEZPIECZENIA

        /// <summary>
        /// Starts at STANDARD from the constructor rather than the enum's default member.
        /// </summary>
        private RodzajUbezpieczeniaType rodzajUbezpieczenia;
        public RodzajUbezpieczeniaType RodzajUbezpieczenia
        {
            get { return rodzajUbezpieczenia; }
            set
            {
                if (rodzajUbezpieczenia == value) return;
                rodzajUbezpieczenia = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajUbezpieczenia)));
            }
        }

        private bool ubezpieczenieZWartosciTransakcji;
        public bool UbezpieczenieZWartosciTransakcji
        {
            get { return ubezpieczenieZWartosciTransakcji; }
            set
            {
                if (ubezpieczenieZWartosciTransakcji == value) return;
                ubezpieczenieZWartosciTransakcji = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieZWartosciTransakcji)));
            }
        }

        private bool ubezpieczenieZSello;
        public bool UbezpieczenieZSello
        {
            get { return ubezpieczenieZSello; }
            set
            {
                if (ubezpieczenieZSello == value) return;
                ubezpieczenieZSello = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieZSello)));
            }
        }

        private bool ubezpieczenieDomyslne;
        public bool UbezpieczenieDomyslne
        {
            get { return ubezpieczenieDomyslne; }
            set
            {
                if (ubezpieczenieDomyslne == value) return;
                ubezpieczenieDomyslne = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieDomyslne)));
            }
        }

        /// <summary>
        /// Decimal equality ignores scale: setting 1.00m over a stored 1.0m counts as equal. No
        /// event is raised, and the field keeps 1.0m with its original scale.
        /// </summary>
        private decimal domyslnaKwotaUbezpieczenia;
        public decimal DomyslnaKwotaUbezpieczenia
        {
            get { return domyslnaKwotaUbezpieczenia; }
            set
            {
                if (domyslnaKwotaUbezpieczenia == value) return;
                domyslnaKwotaUbezpieczenia = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaKwotaUbezpieczenia)));
            }
        }

        private bool zwiekszajUbezpieczenieDoKwotyPobrania;
        public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get { return zwiekszajUbezpieczenieDoKwotyPobrania; }
            set
            {
                if (zwiekszajUbezpieczenieDoKwotyPobrania == value) return;
                zwiekszajUbezpieczenieDoKwotyPobrania = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwiekszajUbezpieczenieDoKwotyPobrania)));
            }
        }

        #endregion

        #region OPCJE WARTOŚCI

        private bool wartoscZWartosciTransakcji;
        public bool WartoscZWartosciTransakcji
        {
            get { return wartoscZWartosciTransakcji; }
            set
            {
                if (wartoscZWartosciTransakcji == value) return;
                wartoscZWartosciTransakcji = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(WartoscZWartosciTransakcji)));
            }
        }

        /// <summary>
        /// Same scale rule as DomyslnaKwotaUbezpieczenia: 5.0m and 5.00m compare equal, so the
        /// second assignment is ignored.
        /// </summary>
        private decimal domyslnaWartoscPaczki;
        public decimal DomyslnaWartoscPaczki
        {
            get { return domyslnaWartoscPaczki; }
            set
            {
                if (domyslnaWartoscPaczki == value) return;
                domyslnaWartoscPaczki = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWartoscPaczki)));
            }
        }

        private bool wartoscDomyslna;
        public bool WartoscDomyslna
        {
            get { return wartoscDomyslna; }
            set
            {
                if (wartoscDomyslna == value) return;
                wartoscDomyslna = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(WartoscDomyslna)));
            }
        }

        private bool zwiekszajWartoscDoKwotyPobrania;
        public bool ZwiekszajWartoscDoKwotyPobrania
        {
            get { return zwiekszajWartoscDoKwotyPobrania; }
            set
            {
                if (zwiekszajWartoscDoKwotyPobrania == value) return;
                zwiekszajWartoscDoKwotyPobrania = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwiekszajWartoscDoKwotyPobrania)));
            }
        }

        #endregion

        #region OPIS PACZKI

        private bool dodajSymbolPaczkiDoOpisu;
        public bool DodajSymbolPaczkiDoOpisu
        {
            get { return dodajSymbolPaczkiDoOpisu; }
            set
            {
                if (dodajSymbolPaczkiDoOpisu == value) return;
                dodajSymbolPaczkiDoOpisu = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymbolPaczkiDoOpisu)));
            }
        }
        private bool dodajNickKupujacegoDoOpisu;
        public bool DodajNickKupujacegoDoOpisu
        {
            get { return dodajNickKupujacegoDoOpisu; }
            set
            {
                if (dodajNickKupujacegoDoOpisu == value) return;
                dodajNickKupujacegoDoOpisu = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNickKupujacegoDoOpisu)));
            }
        }

        private bool dodajNumerAukcjiDoOpisu;
        public bool DodajNumerAukcjiDoOpisu
        {
            get { return dodajNumerAukcjiDoOpisu; }
            set
            {
                if (dodajNumerAukcjiDoOpisu == value) return;
                dodajNumerAukcjiDoOpisu = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerAukcjiDoOpisu)));
            }
        }

        private bool dodajNazweAukcjiDoOpisu;
        public bool DodajNazweAukcjiDoOpisu
        {
            get { return dodajNazweAukcjiDoOpisu; }
            set
            {
                if (dodajNazweAukcjiDoOpisu == value) return;
                dodajNazweAukcjiDoOpisu = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNazweAukcjiDoOpisu)));
            }
        }

        private bool dodajNrKoncowy;
        public bool DodajNrKoncowy
        {
            get { return dodajNrKoncowy; }
            set
            {
                if (dodajNrKoncowy == value) return;
                dodajNrKoncowy = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNrKoncowy)));
            }
        }

        private bool dodajSymboleTowarow;
        public bool DodajSymboleTowarow
        {
            get { return dodajSymboleTowarow; }
            set
            {
                if (dodajSymboleTowarow == value) return;
                dodajSymboleTowarow = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymboleTowarow)));
            }
        }

        /// <summary>
        /// Null, empty and non-empty are all accepted without trimming or length limits.
        /// </summary>
        private string stalyOpisZawartosci;
        public string StalyOpisZawartosci
        {
            get { return stalyOpisZawartosci; }
            set
            {
                if (stalyOpisZawartosci == value) return;
                stalyOpisZawartosci = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalyOpisZawartosci)));
            }
        }

        #endregion

        #region PUNKT ODBIORU

        /// <summary>
        /// The only option in the pickup-point group; it defaults to true in the constructor.
        /// </summary>
        private bool szukajPunktuOdbioruWNotatkach;
        public bool SzukajPunktuOdbioruWNotatkach
        {
            get { return szukajPunktuOdbioruWNotatkach; }
            set
            {
                if (szukajPunktuOdbioruWNotatkach == value) return;
                szukajPunktuOdbioruWNotatkach = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(SzukajPunktuOdbioruWNotatkach)));
            }
        }
        #endregion

        /// <summary>
        /// Loads the saved settings from the settings location under NAZWA_PLIKU. A null result is
        /// replaced with a new default instance, so this method never returns null.
        /// </summary>
        public static SelloDoAllegroValrovia48Ustawienia Odczytaj()
        {
            var ustawienia = Serializacja.DeSerializeObject<SelloDoAllegroValrovia48Ustawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
            return ustawienia ?? new SelloDoAllegroValrovia48Ustawienia();
        }

        /// <summary>
        /// Writes this instance to the same file name and location that Odczytaj reads, so a later
        /// Odczytaj returns what was saved here. Call it after changing properties, because the
        /// setters only notify and do not persist.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject<SelloDoAllegroValrovia48Ustawienia>(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }
    }
}
