/*
 * Holds a set of persisted shipment options: defaults for currency, country code, recipient notes,
 * weight, cargo dimensions, insurance and pickup date, plus flags choosing which numbers go into
 * two reference fields. Every setter compares the new value with the stored one and raises
 * PropertyChanged only on a real change. The constructor seeds a few starting values. Odczytaj
 * loads the saved copy through Serializacja and falls back to a fresh instance when that returns
 * null, while Zapisz writes the current state back to the same file name and location.
 * GetUstawieniaDatyOdbioru packs the four pickup-date fields into a WyznaczenieDatyUstawienia for
 * whatever code calculates the date.
 */
using System;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.DO_GEIS
{
    /// <summary>
    /// Serializable lets the whole object be written out by formatters that require the attribute.
    /// The event's backing field is excluded further down, so subscribers are never dragged into
    /// the stream.
    /// </summary>
    [Serializable]
    public class SubiektGtDoGeisUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Zapisz and Odczytaj both use this one name. If it is changed, both methods point at a
        /// different file, and values saved under the old name are no longer read back.
        /// </summary>
        private const string NAZWA_PLIKU = "subiekt_gt_geis_ustawienia.xml";

        string domyslnaWaluta;
        public string DomyslnaWaluta
        {
            get { return domyslnaWaluta; }
            set
            {
                // Uses an ordinal comparison, so two nulls count as equal and raise no event. Case
                // differences count as changes: switching "PLN" to "pln" stores the new text and
                // notifies listeners. The other string properties follow the same rule.
                if (string.Equals(domyslnaWaluta, value, StringComparison.Ordinal)) return;
                domyslnaWaluta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaluta)));
            }
        }

        string domyslnyKodKraju;
        public string DomyslnyKodKraju
        {
            get { return domyslnyKodKraju; }
            set
            {
                if (string.Equals(domyslnyKodKraju, value, StringComparison.Ordinal)) return;
                domyslnyKodKraju = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyKodKraju)));
            }
        }

        string domyslneUwagiDlaOdbiorcy;
        public string DomyslneUwagiDlaOdbiorcy
        {
            get { return domyslneUwagiDlaOdbiorcy; }
            set
            {
                if (string.Equals(domyslneUwagiDlaOdbiorcy, value, StringComparison.Ordinal)) return;
                domyslneUwagiDlaOdbiorcy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslneUwagiDlaOdbiorcy)));
            }
        }

        bool dodajTytulDokumentuDoUwagDlaOdbiorcy;
        public bool DodajTytulDokumentuDoUwagDlaOdbiorcy
        {
            get { return dodajTytulDokumentuDoUwagDlaOdbiorcy; }
            set
            {
                // Flags use plain bool equality. Setting a flag to the value it already has is a
                // no-op and raises no PropertyChanged, so listeners that write back into the
                // property cannot start an endless loop.
                if (dodajTytulDokumentuDoUwagDlaOdbiorcy == value) return;
                dodajTytulDokumentuDoUwagDlaOdbiorcy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajTytulDokumentuDoUwagDlaOdbiorcy)));
            }
        }

        /// <summary>
        /// The pattern is stored as plain text. Nothing here compiles or checks it, so a malformed
        /// expression is only noticed by the code that uses it.
        /// </summary>
        string dodajTytulDokumentuDoUwagDlaOdbiorcyRegex;
        public string DodajTytulDokumentuDoUwagDlaOdbiorcyRegex
        {
            get { return dodajTytulDokumentuDoUwagDlaOdbiorcyRegex; }
            set
            {
                if (string.Equals(dodajTytulDokumentuDoUwagDlaOdbiorcyRegex, value, StringComparison.Ordinal)) return;
                dodajTytulDokumentuDoUwagDlaOdbiorcyRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajTytulDokumentuDoUwagDlaOdbiorcyRegex)));
            }
        }

        /// <summary>
        /// The four ...DoNrZew flags are independent, and any combination may be switched on. The
        /// constructor leaves all four false, so a fresh instance adds nothing to this field.
        /// </summary>
        bool dodajNumerDOkumentuDoNrZew;
        public bool DodajNumerDOkumentuDoNrZew
        {
            get { return dodajNumerDOkumentuDoNrZew; }
            set
            {
                if (dodajNumerDOkumentuDoNrZew == value) return;
                dodajNumerDOkumentuDoNrZew = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDOkumentuDoNrZew)));
            }
        }

        bool dodajNumerZrodlowyDoNrZew;
        public bool DodajNumerZrodlowyDoNrZew
        {
            get { return dodajNumerZrodlowyDoNrZew; }
            set
            {
                if (dodajNumerZrodlowyDoNrZew == value) return;
                dodajNumerZrodlowyDoNrZew = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerZrodlowyDoNrZew)));
            }
        }

        bool dodajNumerKoncowyDoNrZew;
        public bool DodajNumerKoncowyDoNrZew
        {
            get { return dodajNumerKoncowyDoNrZew; }
            set
            {
                if (dodajNumerKoncowyDoNrZew == value) return;
                dodajNumerKoncowyDoNrZew = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerKoncowyDoNrZew)));
            }
        }

        bool dodajNumerOryginaluDoNrZew;
        public bool DodajNumerOryginaluDoNrZew
        {
            get { return dodajNumerOryginaluDoNrZew; }
            set
            {
                if (dodajNumerOryginaluDoNrZew == value) return;
                dodajNumerOryginaluDoNrZew = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerOryginaluDoNrZew)));
            }
        }

        /// <summary>
        /// Like the ...DoNrZew group, the four ...DoNrRef flags are independent. Only
        /// DodajNumerDOkumentuDoNrRef is switched on by the constructor, so by default this field
        /// receives that single value.
        /// </summary>
        bool dodajNumerDOkumentuDoNrRef;
        public bool DodajNumerDOkumentuDoNrRef
        {
            get { return dodajNumerDOkumentuDoNrRef; }
            set
            {
                if (dodajNumerDOkumentuDoNrRef == value) return;
                dodajNumerDOkumentuDoNrRef = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDOkumentuDoNrRef)));
            }
        }

        bool dodajNumerZrodlowyDoNrRef;
        public bool DodajNumerZrodlowyDoNrRef
        {
            get { return dodajNumerZrodlowyDoNrRef; }
            set
            {
                if (dodajNumerZrodlowyDoNrRef == value) return;
                dodajNumerZrodlowyDoNrRef = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerZrodlowyDoNrRef)));
            }
        }

        bool dodajNumerKoncowyDoNrRef;
        public bool DodajNumerKoncowyDoNrRef
        {
            get { return dodajNumerKoncowyDoNrRef; }
            set
            {
                if (dodajNumerKoncowyDoNrRef == value) return;
                dodajNumerKoncowyDoNrRef = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerKoncowyDoNrRef)));
            }
        }

        bool dodajNumerOryginaluDoNrRef;
        public bool DodajNumerOryginaluDoNrRef
        {
            get { return dodajNumerOryginaluDoNrRef; }
            set
            {
                if (dodajNumerOryginaluDoNrRef == value) return;
                dodajNumerOryginaluDoNrRef = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerOryginaluDoNrRef)));
            }
        }

        bool czyPaczkiZDefinicji;
        public bool CzyPaczkiZDefinicji
        {
            get { return czyPaczkiZDefinicji; }
            set
            {
                if (czyPaczkiZDefinicji == value) return;
                czyPaczkiZDefinicji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyPaczkiZDefinicji)));
            }
        }

        bool domyslnyNiestandard;
        public bool DomyslnyNiestandard
        {
            get { return domyslnyNiestandard; }
            set
            {
                if (domyslnyNiestandard == value) return;
                domyslnyNiestandard = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyNiestandard)));
            }
        }

        /// <summary>
        /// This class does not make WagaZDokumentu and WsatwiajDomyslnaWage exclude each other.
        /// Both can be true at once, and the consumer must decide which one wins.
        /// </summary>
        bool wagaZDokumentu;
        public bool WagaZDokumentu
        {
            get { return wagaZDokumentu; }
            set
            {
                if (wagaZDokumentu == value) return;
                wagaZDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WagaZDokumentu)));
            }
        }

        bool wsatwiajDomyslnaWage;
        public bool WsatwiajDomyslnaWage
        {
            get { return wsatwiajDomyslnaWage; }
            set
            {
                if (wsatwiajDomyslnaWage == value) return;
                wsatwiajDomyslnaWage = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WsatwiajDomyslnaWage)));
            }
        }

        /// <summary>
        /// Decimal equality compares numeric value, not scale. With 1.0m stored, assigning 1.00m is
        /// treated as "no change": the old 1.0m stays and no event fires. The same applies to the
        /// cargo dimensions and the insurance amount.
        /// </summary>
        decimal domyslnaWaga;
        public decimal DomyslnaWaga
        {
            get { return domyslnaWaga; }
            set
            {
                if (domyslnaWaga == value) return;
                domyslnaWaga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaga)));
            }
        }

        /// <summary>
        /// Starts as null unless loaded or set, because the constructor does not touch it.
        /// </summary>
        string domyslnaJednostkaCargo;
        public string DomyslnaJednostkaCargo
        {
            get { return domyslnaJednostkaCargo; }
            set
            {
                if (string.Equals(domyslnaJednostkaCargo, value, StringComparison.Ordinal)) return;
                domyslnaJednostkaCargo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaJednostkaCargo)));
            }
        }

        /// <summary>
        /// Length, width and height all start at 0m because the constructor never sets them. Any
        /// code using them as defaults must cope with zero dimensions until a user saves real
        /// values.
        /// </summary>
        decimal domyslnaDlugoscCargo;
        public decimal DomyslnaDlugoscCargo
        {
            get { return domyslnaDlugoscCargo; }
            set
            {
                if (domyslnaDlugoscCargo == value) return;
                domyslnaDlugoscCargo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaDlugoscCargo)));
            }
        }

        decimal domyslnaSzerokoscCargo;
        public decimal DomyslnaSzerokoscCargo
        {
            get { return domyslnaSzerokoscCargo; }
            set
            {
                if (domyslnaSzerokoscCargo == value) return;
                domyslnaSzerokoscCargo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaSzerokoscCargo)));
            }
        }

        decimal domyslnaWysokoscCargo;
        public decimal DomyslnaWysokoscCargo
        {
            get { return domyslnaWysokoscCargo; }
            set
            {
                if (domyslnaWysokoscCargo == value) return;
                domyslnaWysokoscCargo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWysokoscCargo)));
            }
        }

        bool ustawiajPobranieExpress;
        public bool UstawiajPobranieExpress
        {
            get { return ustawiajPobranieExpress; }
            set
            {
                if (ustawiajPobranieExpress == value) return;
                ustawiajPobranieExpress = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajPobranieExpress)));
            }
        }

        /// <summary>
        /// Stored exactly as given. The setter only checks for an ordinal change and applies no
        /// format or length check.
        /// </summary>
        string numerRachunkuBankowego;
        public string NumerRachunkuBankowego
        {
            get { return numerRachunkuBankowego; }
            set
            {
                if (string.Equals(numerRachunkuBankowego, value, StringComparison.Ordinal)) return;

                numerRachunkuBankowego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerRachunkuBankowego)));
            }
        }

        bool ubezpieczenieZWartosci;
        public bool UbezpieczenieZWartosci
        {
            get { return ubezpieczenieZWartosci; }
            set
            {
                if (ubezpieczenieZWartosci == value) return;
                ubezpieczenieZWartosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieZWartosci)));
            }
        }

        /// <summary>
        /// The constructor switches this on, but DomyslnaKwotaUbezpieczenie stays 0m until it is
        /// set or loaded. A fresh instance therefore asks for a default insurance with an amount of
        /// zero.
        /// </summary>
        bool wstawiajDomyslneUBezpieczenie;
        public bool WstawiajDomyslneUBezpieczenie
        {
            get { return wstawiajDomyslneUBezpieczenie; }
            set
            {
                if (wstawiajDomyslneUBezpieczenie == value) return;
                wstawiajDomyslneUBezpieczenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajDomyslneUBezpieczenie)));
            }
        }

        decimal domyslnaKwotaUbezpieczenie;
        public decimal DomyslnaKwotaUbezpieczenie
        {
            get { return domyslnaKwotaUbezpieczenie; }
            set
            {
                if (domyslnaKwotaUbezpieczenie == value) return;
                domyslnaKwotaUbezpieczenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaKwotaUbezpieczenie)));
            }
        }

        bool zaznaczAdresPrywatnyB2C;
        public bool ZaznaczAdresPrywatnyB2C
        {
            get { return zaznaczAdresPrywatnyB2C; }
            set
            {
                if (zaznaczAdresPrywatnyB2C == value) return;
                zaznaczAdresPrywatnyB2C = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczAdresPrywatnyB2C)));
            }
        }

        bool zaznaczAwizacjaSmsDostawy;
        public bool ZaznaczAwizacjaSmsDostawy
        {
            get { return zaznaczAwizacjaSmsDostawy; }
            set
            {
                if (zaznaczAwizacjaSmsDostawy == value) return;
                zaznaczAwizacjaSmsDostawy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczAwizacjaSmsDostawy)));
            }
        }

        bool zaznaczAwizacjaTelDostawy;
        public bool ZaznaczAwizacjaTelDostawy
        {
            get { return zaznaczAwizacjaTelDostawy; }
            set
            {
                if (zaznaczAwizacjaTelDostawy == value) return;
                zaznaczAwizacjaTelDostawy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczAwizacjaTelDostawy)));
            }
        }

        /// <summary>
        /// The three ways of choosing a pickup date are separate booleans, and nothing here stops
        /// more than one being true. The constructor sets only this one, so a fresh instance starts
        /// with the current date as the source.
        /// </summary>
        bool dataOdbioruZBiezacejDaty;
        public bool DataOdbioruZBiezacejDaty
        {
            get { return dataOdbioruZBiezacejDaty; }
            set
            {
                if (dataOdbioruZBiezacejDaty == value) return;
                dataOdbioruZBiezacejDaty = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataOdbioruZBiezacejDaty)));
            }
        }

        bool dataOdbioruZWybranejDaty;
        public bool DataOdbioruZWybranejDaty
        {
            get { return dataOdbioruZWybranejDaty; }
            set
            {
                if (dataOdbioruZWybranejDaty == value) return;
                dataOdbioruZWybranejDaty = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataOdbioruZWybranejDaty)));
            }
        }

        /// <summary>
        /// DateTime equality compares ticks only and ignores Kind. Assigning the same instant with
        /// a different Kind is treated as no change, so the stored Kind stays as it was. Until
        /// something sets it, the value is DateTime.MinValue.
        /// </summary>
        DateTime wybranaDataOdbioru;
        public DateTime WybranaDataOdbioru
        {
            get { return wybranaDataOdbioru; }
            set
            {
                if (wybranaDataOdbioru == value) return;
                wybranaDataOdbioru = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranaDataOdbioru)));
            }
        }

        bool dataOdbioruNastepnyDzienBezWeekendu;
        public bool DataOdbioruNastepnyDzienBezWeekendu
        {
            get { return dataOdbioruNastepnyDzienBezWeekendu; }
            set
            {
                if (dataOdbioruNastepnyDzienBezWeekendu == value) return;
                dataOdbioruNastepnyDzienBezWeekendu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataOdbioruNastepnyDzienBezWeekendu)));
            }
        }

        /// <summary>
        /// Builds a new object on every call and copies the four values into it. Because they are
        /// bools and a DateTime, changing these properties afterwards does not affect a snapshot
        /// that was already returned.
        /// </summary>
        public WyznaczenieDatyUstawienia GetUstawieniaDatyOdbioru()
        {
            return new WyznaczenieDatyUstawienia
            {
                Dzis = DataOdbioruZBiezacejDaty,
                Wybrana = DataOdbioruZWybranejDaty,
                WybranaData = WybranaDataOdbioru,
                NastepnyDzienBezWeekendu = DataOdbioruNastepnyDzienBezWeekendu,
            };
        }

        /// <summary>
        /// Every field not set here keeps the language default: null strings, false flags, 0m
        /// decimals and DateTime.MinValue. The assignments go through the setters, but nothing can
        /// be subscribed yet, so the events they raise reach no one.
        /// </summary>
        public SubiektGtDoGeisUstawienia()
        {

            DataOdbioruZBiezacejDaty = true;
            DomyslnyKodKraju = "PL";
            DomyslnaWaluta = "PLN";
            DodajNumerDOkumentuDoNrRef = true;
            WstawiajDomyslneUBezpieczenie = true;
        }

        public void Zapisz()
        {
            // Writes this instance under the shared file name in the MiejsceZapisu.Ustawienia
            // location. The generic argument is fixed to this class, so Odczytaj must deserialize
            // with the same type to read it back.
            Serializacja.SerializeObject<SubiektGtDoGeisUstawienia>(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        public static SubiektGtDoGeisUstawienia Odczytaj()
        {
            // Reads the saved settings with the same name and location that Zapisz uses, so a save
            // followed by a read round-trips through one file.
            var tmp = Serializacja.DeSerializeObject<SubiektGtDoGeisUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
            // When deserialization returns null, the caller gets a new instance carrying the
            // constructor defaults ("PL", "PLN", pickup from the current date, document number in
            // the reference field, default insurance on) instead of a null reference. How failures
            // other than a null result surface depends on Serializacja.
            if (tmp == null)
            {
                tmp = new SubiektGtDoGeisUstawienia();
            }
            return tmp;
        }

        #region INotifyPropertyChanged
        /// <summary>
        /// The field: target puts NonSerialized on the event's hidden backing delegate rather than
        /// on the event itself. Without it, a formatter that honours Serializable would try to
        /// serialize every subscriber together with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call does nothing when there are no subscribers. It reads the
            // delegate once before invoking it, so an unsubscribe between the check and the call
            // cannot cause a NullReferenceException.
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion
    }
}
