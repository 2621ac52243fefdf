/*
 * Holds a flat set of settings (text values, yes/no flags, decimal sizes and amounts, and one
 * date), raises PropertyChanged whenever a setter actually changes a value, and saves or loads the
 * whole object through Serializacja under one fixed file name. Each property follows the same
 * pattern: compare with the stored field, return early on no change, store, then notify with the
 * matching member of SelloDoGeisUstawieniaProperty. Odczytaj is the way to get an instance: it
 * falls back to a freshly constructed object with its defaults when deserialization yields null.
 * Zapisz writes the current state back.
 */
namespace DorvaTor.SELLO.DO_GEIS
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using DorvaTor.Model.COMON;
    using DorvaTor.ModelSTD.COMMON.ENUMS;


    /// <summary>
    /// Marks the type for field-based serialization; the event field is excluded further down, so
    /// only the setting values make up the saved state.
    /// </summary>
    [Serializable]
    public class SelloDoGeisUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// One name shared by Zapisz and Odczytaj; if it is renamed, settings saved under the old
        /// name are no longer read, and Odczytaj hands back defaults whenever the deserializer
        /// returns null.
        /// </summary>
        private const string NAZWA_PLIKU = "sello_geis_ustawienia.xml";

        /// <summary>
        /// Backing fields for the public properties. Anything the constructor does not set keeps
        /// its type default: strings are null, decimals are 0, other flags are false and
        /// wybranaDataNadania is DateTime.MinValue until assigned or loaded.
        /// </summary>
        private string domyslneUwagiDlaOdbiorcy;
        private bool dodajSymbolPaczkiDoNrZewn;
        private bool dodajNumerKoncowyDoNrZewn;
        private bool dodajNickDoNrZewn;
        private bool dodajNumerAukcjiDoNrZewn;
        private bool dodajTytulAukcjiDoNrZewn;
        private bool dodajSymboleTowarowDoNrZewn;
        private bool dodajSymbolPaczkiDoNrRef;
        private bool dodajNumerKoncowyDoNrRef;
        private bool dodajNickDoNrRef;
        private bool dodajNumerAukcjiDoNrRef;
        private bool dodajTytulAukcjiDoNrRef;
        private bool dodajSymboleTowarowDoNrRef;
        private bool wagaZSello;
        private bool wsatwiajDomyslnaWage;
        private decimal domyslnaWaga;
        private string domyslnyKodJednManipulacyjnej;
        private decimal domyslnaDlugosc;
        private decimal domyslnaWysokosc;
        private decimal domyslnaSzerokosc;
        private decimal domyslnaObjetosc;
        private bool ustawiajPobranieExpress;
        private string numerRachunkuBankowego;
        private bool ubezpieczenieZSello;
        private bool wstawiajDomyslneUBezpieczenie;
        private decimal domyslnaKwotaUbezpieczenie;
        private bool zaznaczAdresPrywatnyB2C;
        private bool zaznaczAwizacjaSmsDostawy;
        private bool zaznaczNiestandard;
        private string domyslnyKodKraju;
        private string domyslnaWaluta;
        private bool uzywajBiezacejDatyJakoDataNadania;
        private bool uzywajWybranejDatyJakoDataNadania;
        private DateTime wybranaDataNadania;

        /// <summary>
        /// Sets defaults through the properties, so each assignment passes the change check and
        /// calls OnPropertyChanged; no handler can be attached yet at this point, so those calls
        /// reach nobody.
        /// </summary>
        public SelloDoGeisUstawienia()
        {
            // Only these seven assignments give non-default starting values; every other setting
            // starts at its type default.
            this.DodajSymbolPaczkiDoNrZewn = true;
            this.DodajNumerKoncowyDoNrZewn = true;
            this.DodajSymbolPaczkiDoNrRef = true;
            this.WagaZSello = true;
            this.WstawiajDomyslneUBezpieczenie = true;
            // The only string given a value here; DomyslnaWaluta and the other strings start as
            // null.
            this.DomyslnyKodKraju = "PL";
            // UzywajWybranejDatyJakoDataNadania is left false, so a new object starts with only
            // the current-date flag on.
            this.UzywajBiezacejDatyJakoDataNadania = true;
        }

        public string DomyslneUwagiDlaOdbiorcy
        {
            get => domyslneUwagiDlaOdbiorcy;
            set
            {
                // Ordinal comparison is case-sensitive and culture-independent: changing "pl" to
                // "PL" counts as a change and notifies, null over null does not, and assigning ""
                // over null does notify because null and empty differ.
                if (string.Equals(domyslneUwagiDlaOdbiorcy, value, System.StringComparison.Ordinal)) return;
                domyslneUwagiDlaOdbiorcy = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DomyslneUwagiDlaOdbiorcy);
            }
        }

        public bool DodajSymbolPaczkiDoNrZewn
        {
            get => dodajSymbolPaczkiDoNrZewn;
            set
            {
                // The early return stops PropertyChanged from firing when the same value is
                // assigned again, so handlers see only real changes and a handler that writes the
                // same value back does not start another round; every setter below uses the same
                // guard.
                if (dodajSymbolPaczkiDoNrZewn == value) return;
                dodajSymbolPaczkiDoNrZewn = value;
                // Each setter passes the SelloDoGeisUstawieniaProperty member named after its own
                // property; a copied setter that keeps another property's member would report the
                // wrong name to subscribers.
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DodajSymbolPaczkiDoNrZewn);
            }
        }

        public bool DodajNumerKoncowyDoNrZewn
        {
            get => dodajNumerKoncowyDoNrZewn;
            set
            {
                if (dodajNumerKoncowyDoNrZewn == value) return;
                dodajNumerKoncowyDoNrZewn = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DodajNumerKoncowyDoNrZewn);
            }
        }

        public bool DodajNickDoNrZewn
        {
            get => dodajNickDoNrZewn;
            set
            {
                if (dodajNickDoNrZewn == value) return;
                dodajNickDoNrZewn = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DodajNickDoNrZewn);
            }
        }

        public bool DodajNumerAukcjiDoNrZewn
        {
            get => dodajNumerAukcjiDoNrZewn;
            set
            {
                if (dodajNumerAukcjiDoNrZewn == value) return;
                dodajNumerAukcjiDoNrZewn = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DodajNumerAukcjiDoNrZewn);
            }
        }

        public bool DodajTytulAukcjiDoNrZewn
        {
            get => dodajTytulAukcjiDoNrZewn;
            set
            {
                if (dodajTytulAukcjiDoNrZewn == value) return;
                dodajTytulAukcjiDoNrZewn = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DodajTytulAukcjiDoNrZewn);
            }
        }

        public bool DodajSymboleTowarowDoNrZewn
        {
            get => dodajSymboleTowarowDoNrZewn;
            set
            {
                if (dodajSymboleTowarowDoNrZewn == value) return;
                dodajSymboleTowarowDoNrZewn = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DodajSymboleTowarowDoNrZewn);
            }
        }

        public bool DodajSymbolPaczkiDoNrRef
        {
            get => dodajSymbolPaczkiDoNrRef;
            set
            {
                if (dodajSymbolPaczkiDoNrRef == value) return;
                dodajSymbolPaczkiDoNrRef = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DodajSymbolPaczkiDoNrRef);
            }
        }

        public bool DodajNumerKoncowyDoNrRef
        {
            get => dodajNumerKoncowyDoNrRef;
            set
            {
                if (dodajNumerKoncowyDoNrRef == value) return;
                dodajNumerKoncowyDoNrRef = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DodajNumerKoncowyDoNrRef);
            }
        }

        public bool DodajNickDoNrRef
        {
            get => dodajNickDoNrRef;
            set
            {
                if (dodajNickDoNrRef == value) return;
                dodajNickDoNrRef = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DodajNickDoNrRef);
            }
        }

        public bool DodajNumerAukcjiDoNrRef
        {
            get => dodajNumerAukcjiDoNrRef;
            set
            {
                if (dodajNumerAukcjiDoNrRef == value) return;
                dodajNumerAukcjiDoNrRef = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DodajNumerAukcjiDoNrRef);
            }
        }

        public bool DodajTytulAukcjiDoNrRef
        {
            get => dodajTytulAukcjiDoNrRef;
            set
            {
                if (dodajTytulAukcjiDoNrRef == value) return;
                dodajTytulAukcjiDoNrRef = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DodajTytulAukcjiDoNrRef);
            }
        }

        public bool DodajSymboleTowarowDoNrRef
        {
            get => dodajSymboleTowarowDoNrRef;
            set
            {
                if (dodajSymboleTowarowDoNrRef == value) return;
                dodajSymboleTowarowDoNrRef = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DodajSymboleTowarowDoNrRef);
            }
        }

        public bool WagaZSello
        {
            get => wagaZSello;
            set
            {
                if (wagaZSello == value) return;
                wagaZSello = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.WagaZSello);
            }
        }

        public bool WsatwiajDomyslnaWage
        {
            get => wsatwiajDomyslnaWage;
            set
            {
                if (wsatwiajDomyslnaWage == value) return;
                wsatwiajDomyslnaWage = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.WsatwiajDomyslnaWage);
            }
        }

        public decimal DomyslnaWaga
        {
            get => domyslnaWaga;
            set
            {
                // Decimal equality compares numeric value, not scale: with 1.0 stored, assigning
                // 1.00 returns early, no event fires and the field keeps its single decimal place.
                if (domyslnaWaga == value) return;
                domyslnaWaga = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DomyslnaWaga);
            }
        }

        public string DomyslnyKodJednManipulacyjnej
        {
            get => domyslnyKodJednManipulacyjnej;
            set
            {
                // Same ordinal rule as the other string setters: a code differing only in letter
                // case is stored and reported as a change.
                if (string.Equals(domyslnyKodJednManipulacyjnej, value, System.StringComparison.Ordinal)) return;
                domyslnyKodJednManipulacyjnej = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DomyslnyKodJednManipulacyjnej);
            }
        }

        public decimal DomyslnaDlugosc
        {
            get => domyslnaDlugosc;
            set
            {
                if (domyslnaDlugosc == value) return;
                domyslnaDlugosc = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DomyslnaDlugosc);
            }
        }

        public decimal DomyslnaWysokosc
        {
            get => domyslnaWysokosc;
            set
            {
                if (domyslnaWysokosc == value) return;
                domyslnaWysokosc = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DomyslnaWysokosc);
            }
        }

        public decimal DomyslnaSzerokosc
        {
            get => domyslnaSzerokosc;
            set
            {
                if (domyslnaSzerokosc == value) return;
                domyslnaSzerokosc = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DomyslnaSzerokosc);
            }
        }

        public decimal DomyslnaObjetosc
        {
            get => domyslnaObjetosc;
            set
            {
                if (domyslnaObjetosc == value) return;
                domyslnaObjetosc = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DomyslnaObjetosc);
            }
        }

        public bool UstawiajPobranieExpress
        {
            get => ustawiajPobranieExpress;
            set
            {
                if (ustawiajPobranieExpress == value) return;
                ustawiajPobranieExpress = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.UstawiajPobranieExpress);
            }
        }

        /// <summary>
        /// Stored and saved exactly as given; the setter checks no format, only ordinal equality
        /// before storing.
        /// </summary>
        public string NumerRachunkuBankowego
        {
            get => numerRachunkuBankowego;
            set
            {
                if (string.Equals(numerRachunkuBankowego, value, System.StringComparison.Ordinal)) return;
                numerRachunkuBankowego = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.NumerRachunkuBankowego);
            }
        }

        public bool UbezpieczenieZSello
        {
            get => ubezpieczenieZSello;
            set
            {
                if (ubezpieczenieZSello == value) return;
                ubezpieczenieZSello = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.UbezpieczenieZSello);
            }
        }

        /// <summary>
        /// Starts true from the constructor while DomyslnaKwotaUbezpieczenie starts at 0, so a
        /// fresh object has this flag on with a zero amount until one is set.
        /// </summary>
        public bool WstawiajDomyslneUBezpieczenie
        {
            get => wstawiajDomyslneUBezpieczenie;
            set
            {
                if (wstawiajDomyslneUBezpieczenie == value) return;
                wstawiajDomyslneUBezpieczenie = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.WstawiajDomyslneUBezpieczenie);
            }
        }

        /// <summary>
        /// No range check: negative or zero amounts are stored like any other value, as with the
        /// weight and dimension properties.
        /// </summary>
        public decimal DomyslnaKwotaUbezpieczenie
        {
            get => domyslnaKwotaUbezpieczenie;
            set
            {
                if (domyslnaKwotaUbezpieczenie == value) return;
                domyslnaKwotaUbezpieczenie = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DomyslnaKwotaUbezpieczenie);
            }
        }

        public bool ZaznaczAdresPrywatnyB2C
        {
            get => zaznaczAdresPrywatnyB2C;
            set
            {
                if (zaznaczAdresPrywatnyB2C == value) return;
                zaznaczAdresPrywatnyB2C = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.ZaznaczAdresPrywatnyB2C);
            }
        }

        public bool ZaznaczAwizacjaSmsDostawy
        {
            get => zaznaczAwizacjaSmsDostawy;
            set
            {
                if (zaznaczAwizacjaSmsDostawy == value) return;
                zaznaczAwizacjaSmsDostawy = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.ZaznaczAwizacjaSmsDostawy);
            }
        }

        public bool ZaznaczNiestandard
        {
            get => zaznaczNiestandard;
            set
            {
                if (zaznaczNiestandard == value) return;
                zaznaczNiestandard = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.ZaznaczNiestandard);
            }
        }

        /// <summary>
        /// Starts as "PL" from the constructor; the setter checks neither length nor case.
        /// </summary>
        public string DomyslnyKodKraju
        {
            get => domyslnyKodKraju;
            set
            {
                if (string.Equals(domyslnyKodKraju, value, System.StringComparison.Ordinal)) return;
                domyslnyKodKraju = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DomyslnyKodKraju);
            }
        }

        public string DomyslnaWaluta
        {
            get => domyslnaWaluta;
            set
            {
                if (string.Equals(domyslnaWaluta, value, System.StringComparison.Ordinal)) return;
                domyslnaWaluta = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.DomyslnaWaluta);
            }
        }

        /// <summary>
        /// Independent of UzywajWybranejDatyJakoDataNadania: setting either flag leaves the other
        /// untouched, so both can be true or both false at once.
        /// </summary>
        public bool UzywajBiezacejDatyJakoDataNadania
        {
            get => uzywajBiezacejDatyJakoDataNadania;
            set
            {
                if (uzywajBiezacejDatyJakoDataNadania == value) return;
                uzywajBiezacejDatyJakoDataNadania = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.UzywajBiezacejDatyJakoDataNadania);
            }
        }

        /// <summary>
        /// WybranaDataNadania is not touched by this flag and stays at DateTime.MinValue until
        /// assigned, whatever this flag holds.
        /// </summary>
        public bool UzywajWybranejDatyJakoDataNadania
        {
            get => uzywajWybranejDatyJakoDataNadania;
            set
            {
                if (uzywajWybranejDatyJakoDataNadania == value) return;
                uzywajWybranejDatyJakoDataNadania = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.UzywajWybranejDatyJakoDataNadania);
            }
        }

        public DateTime WybranaDataNadania
        {
            get => wybranaDataNadania;
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so assigning the same
                // moment with a different Kind (Local instead of Unspecified, say) returns early
                // and the field keeps its old Kind.
                if (wybranaDataNadania == value) return;
                wybranaDataNadania = value;
                OnPropertyChanged(SelloDoGeisUstawieniaProperty.WybranaDataNadania);
            }
        }

        /// <summary>
        /// Must be called for changes to persist; the setters only notify and never save on their
        /// own.
        /// </summary>
        public void Zapisz()
        {
            // Writes the whole object, every public setting, to the fixed file name in the
            // location chosen by MiejsceZapisu.Ustawienia. Subscribers of PropertyChanged
            // are not written.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// Callers always get a usable object: a null result from the deserializer is replaced with
        /// a new instance carrying the constructor defaults.
        /// </summary>
        public static SelloDoGeisUstawienia Odczytaj()
        {
            // Subscribers are never part of the saved data, so handlers have to be attached to the
            // returned instance after this call.
            return Serializacja.DeSerializeObject<SelloDoGeisUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SelloDoGeisUstawienia();
        }

        /// <summary>
        /// The field: target puts NonSerialized on the delegate field behind the event; without it,
        /// field-based serialization would try to include every subscriber object along with the
        /// settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected, so a derived type can raise notifications with its own event args through the
        /// same path.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the event into a local first means the null check and the call use the same
            // delegate, so a handler removed on another thread in between cannot cause a
            // NullReferenceException.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
