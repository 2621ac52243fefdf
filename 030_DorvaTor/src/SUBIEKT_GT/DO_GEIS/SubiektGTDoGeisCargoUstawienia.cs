/*
 * Holds the user's defaults for building GEIS cargo shipments from Subiekt GT documents: currency,
 * country, notes for the recipient, how document numbers feed the external and reference numbers,
 * packages, weight, cargo dimensions, cash on delivery, insurance, delivery notifications and the
 * pickup date. Every property setter compares the new value with the stored one and raises
 * PropertyChanged only when they differ, so bound UI controls see each real change once. Zapisz
 * writes the whole object to the settings location under one fixed file name, and the static
 * Odczytaj reads it back from there. If reading yields null, Odczytaj returns a new instance
 * carrying the constructor defaults. GetUstawieniaDatyOdbioru copies the four pickup-date settings
 * into a separate WyznaczenieDatyUstawienia object.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA;

namespace DorvaTor.SUBIEKT_GT.DO_GEIS
{
    /// <summary>
    /// Plik z ustawieniami
    /// </summary>
    [Serializable]
    public class SubiektGtDoGeisCargoUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Zapisz and Odczytaj share this name together with MiejsceZapisu.Ustawienia. Changing it
        /// means Odczytaj no longer finds settings saved under the old name and falls back to
        /// defaults.
        /// </summary>
        private const string NAZWA_PLIKU = "subiekt_gt_geis_cargo_ustawienia.xml";

        private string domyslnaWaluta;
        private string domyslnyKodKraju;
        private string domyslneUwagiDlaOdbiorcy;
        private bool dodajTytulDokumentuDoUwagDlaOdbiorcy;
        /// <summary>
        /// Kept as plain text. Nothing in this class checks that it is a valid pattern.
        /// </summary>
        private string dodajTytulDokumentuDoUwagDlaOdbiorcyRegex;
        
        /// <summary>
        /// The four NrZew flags and the four NrRef flags below are independent. Any combination can
        /// be on, and nothing here enforces a choice of one.
        /// </summary>
        private bool dodajNumerDOkumentuDoNrZew;
        private bool dodajNumerZrodlowyDoNrZew;
        private bool dodajNumerKoncowyDoNrZew;
        private bool dodajNumerOryginaluDoNrZew;

        private bool dodajNumerDOkumentuDoNrRef;
        private bool dodajNumerZrodlowyDoNrRef;
        private bool dodajNumerKoncowyDoNrRef;
        private bool dodajNumerOryginaluDoNrRef;

        /// <summary>
        /// Fields the constructor does not set keep the CLR defaults: false for bools, null for
        /// strings, 0 for decimals and DateTime.MinValue for the date.
        /// </summary>
        private bool czyPaczkiZDefinicji;
        private bool wagaZDokumentu;

        /// <summary>
        /// This flag and domyslnaWaga are separate. Switching the flag on leaves the weight at 0
        /// until a weight is entered.
        /// </summary>
        private bool wsatwiajDomyslnaWage;
        private decimal domyslnaWaga;
        
         
        /// <summary>
        /// Together with the three cargo dimensions below, this starts out null or 0. None of these
        /// setters checks units or ranges, so negative sizes are stored as given.
        /// </summary>
        private string domyslnaJednostkaCargo;
        private decimal domyslnaDlugoscCargo;
        private decimal domyslnaSzerokoscCargo;
        private decimal domyslnaWysokoscCargo;

        private bool ustawiajPobranieExpress;
        private string numerRachunkuBankowego;

        /// <summary>
        /// Both insurance flags are plain bools, and this class lets both be true at once.
        /// </summary>
        private bool ubezpieczenieZWartosci;
        private bool wstawiajDomyslneUBezpieczenie;
        private decimal domyslnaKwotaUbezpieczenie;

        private bool zaznaczAdresPrywatnyB2C;
        private bool zaznaczAwizacjaSmsDostawy;
        private bool zaznaczAwizacjaTelDostawy;

        /// <summary>
        /// Only dataOdbioruZBiezacejDaty is switched on by the constructor. The setters do not
        /// clear the other date flags, so several can be true at the same time.
        /// </summary>
        private bool dataOdbioruZBiezacejDaty;
        private bool dataOdbioruZWybranejDaty;
        private DateTime wybranaDataOdbioru;
        private bool dataOdbioruNastepnyDzienBezWeekendu;
        private bool domyslnyNiestandard;

        /// <summary>
        /// Sets the defaults a fresh instance gets, which is also what Odczytaj returns when
        /// reading yields null: today's date for pickup, country "PL", currency "PLN", the document
        /// number in the reference number, and default insurance switched on.
        /// </summary>
        public SubiektGtDoGeisCargoUstawienia()
        {
            // The assignments go through the property setters and so raise PropertyChanged. No
            // handler can be attached while the constructor runs, so those events reach no one.
            this.DataOdbioruZBiezacejDaty = true;
            this.DomyslnyKodKraju = "PL";
            this.DomyslnaWaluta = "PLN";
            this.DodajNumerDOkumentuDoNrRef = true;
            this.WstawiajDomyslneUBezpieczenie = true;


        }

        /// <summary>
        /// This is the pattern every property below repeats: return early when the value is
        /// unchanged, otherwise store it and then raise PropertyChanged with the property's name.
        /// The field is updated before the event, so handlers that read the property already see
        /// the new value.
        /// </summary>
        public string DomyslnaWaluta
        {
            get { return this.domyslnaWaluta; }
            set
            {
                // The comparison is ordinal, so "PLN" to "pln" counts as a change and raises the
                // event. Setting null when the value is already null raises nothing.
                if (string.Equals(this.domyslnaWaluta, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.domyslnaWaluta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnaWaluta)));
            }
        }

        public string DomyslnyKodKraju
        {
            get { return this.domyslnyKodKraju; }
            set
            {
                if (string.Equals(this.domyslnyKodKraju, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.domyslnyKodKraju = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnyKodKraju)));
            }
        }

        public string DomyslneUwagiDlaOdbiorcy
        {
            get { return this.domyslneUwagiDlaOdbiorcy; }
            set
            {
                if (string.Equals(this.domyslneUwagiDlaOdbiorcy, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.domyslneUwagiDlaOdbiorcy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslneUwagiDlaOdbiorcy)));
            }
        }

        /// <summary>
        /// Bool setters compare with ==, so assigning true twice raises only one event.
        /// </summary>
        public bool DodajTytulDokumentuDoUwagDlaOdbiorcy
        {
            get { return this.dodajTytulDokumentuDoUwagDlaOdbiorcy; }
            set
            {
                if (this.dodajTytulDokumentuDoUwagDlaOdbiorcy == value)
                {
                    return;
                }

                this.dodajTytulDokumentuDoUwagDlaOdbiorcy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajTytulDokumentuDoUwagDlaOdbiorcy)));
            }
        }
        /// <summary>
        /// Any string is accepted, including an invalid pattern or null. Checking it is left to
        /// whatever code uses the value.
        /// </summary>
        public string DodajTytulDokumentuDoUwagDlaOdbiorcyRegex
        {
            get { return this.dodajTytulDokumentuDoUwagDlaOdbiorcyRegex; }
            set
            {
                if (string.Equals(this.dodajTytulDokumentuDoUwagDlaOdbiorcyRegex, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.dodajTytulDokumentuDoUwagDlaOdbiorcyRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajTytulDokumentuDoUwagDlaOdbiorcyRegex)));
            }
        }
        /// <summary>
        /// Controls whether the document number goes into the external number. This and the next
        /// three flags are off by default.
        /// </summary>
        public bool DodajNumerDOkumentuDoNrZew
        {
            get { return this.dodajNumerDOkumentuDoNrZew; }
            set
            {
                if (this.dodajNumerDOkumentuDoNrZew == value)
                {
                    return;
                }

                this.dodajNumerDOkumentuDoNrZew = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNumerDOkumentuDoNrZew)));
            }
        }
        public bool DodajNumerZrodlowyDoNrZew
        {
            get { return this.dodajNumerZrodlowyDoNrZew; }
            set
            {
                if (this.dodajNumerZrodlowyDoNrZew == value)
                {
                    return;
                }

                this.dodajNumerZrodlowyDoNrZew = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNumerZrodlowyDoNrZew)));
            }
        }
        public bool DodajNumerKoncowyDoNrZew
        {
            get { return this.dodajNumerKoncowyDoNrZew; }
            set
            {
                if (this.dodajNumerKoncowyDoNrZew == value)
                {
                    return;
                }

                this.dodajNumerKoncowyDoNrZew = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNumerKoncowyDoNrZew)));
            }
        }
        public bool DodajNumerOryginaluDoNrZew
        {
            get { return this.dodajNumerOryginaluDoNrZew; }
            set
            {
                if (this.dodajNumerOryginaluDoNrZew == value)
                {
                    return;
                }

                this.dodajNumerOryginaluDoNrZew = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNumerOryginaluDoNrZew)));
            }
        }
        /// <summary>
        /// This is the only NrRef flag the constructor switches on. The other three start out
        /// false.
        /// </summary>
        public bool DodajNumerDOkumentuDoNrRef
        {
            get { return this.dodajNumerDOkumentuDoNrRef; }
            set
            {
                if (this.dodajNumerDOkumentuDoNrRef == value)
                {
                    return;
                }

                this.dodajNumerDOkumentuDoNrRef = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNumerDOkumentuDoNrRef)));
            }
        }
        public bool DodajNumerZrodlowyDoNrRef
        {
            get { return this.dodajNumerZrodlowyDoNrRef; }
            set
            {
                if (this.dodajNumerZrodlowyDoNrRef == value)
                {
                    return;
                }

                this.dodajNumerZrodlowyDoNrRef = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNumerZrodlowyDoNrRef)));
            }
        }
        public bool DodajNumerKoncowyDoNrRef
        {
            get { return this.dodajNumerKoncowyDoNrRef; }
            set
            {
                if (this.dodajNumerKoncowyDoNrRef == value)
                {
                    return;
                }

                this.dodajNumerKoncowyDoNrRef = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNumerKoncowyDoNrRef)));
            }
        }
        public bool DodajNumerOryginaluDoNrRef
        {
            get { return this.dodajNumerOryginaluDoNrRef; }
            set
            {
                if (this.dodajNumerOryginaluDoNrRef == value)
                {
                    return;
                }

                this.dodajNumerOryginaluDoNrRef = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNumerOryginaluDoNrRef)));
            }
        }

        /// <summary>
        /// Stored as given. The class does not tie it to WagaZDokumentu or WsatwiajDomyslnaWage.
        /// </summary>
        public bool CzyPaczkiZDefinicji
        {
            get { return this.czyPaczkiZDefinicji; }
            set
            {
                if (this.czyPaczkiZDefinicji == value)
                {
                    return;
                }

                this.czyPaczkiZDefinicji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.CzyPaczkiZDefinicji)));
            }
        }

        public bool WagaZDokumentu
        {
            get { return this.wagaZDokumentu; }
            set
            {
                if (this.wagaZDokumentu == value)
                {
                    return;
                }

                this.wagaZDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WagaZDokumentu)));
            }
        }

        public bool WsatwiajDomyslnaWage
        {
            get { return this.wsatwiajDomyslnaWage; }
            set
            {
                if (this.wsatwiajDomyslnaWage == value)
                {
                    return;
                }

                this.wsatwiajDomyslnaWage = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WsatwiajDomyslnaWage)));
            }
        }

        /// <summary>
        /// Used together with WsatwiajDomyslnaWage. No range check is applied, so 0 or a negative
        /// value is stored.
        /// </summary>
        public decimal DomyslnaWaga
        {
            get { return this.domyslnaWaga; }
            set
            {
                // decimal.Equals compares numeric value and ignores scale. If 1.0m is stored and
                // 1.00m is assigned, the setter returns early, keeps 1.0m and raises no event.
                if (decimal.Equals(this.domyslnaWaga, value))
                {
                    return;
                }

                this.domyslnaWaga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnaWaga)));
            }
        }
        
        
        /// <summary>
        /// Free text with no check against a list of units.
        /// </summary>
        public string DomyslnaJednostkaCargo
        {
            get { return this.domyslnaJednostkaCargo; }
            set
            {
                if (string.Equals(this.domyslnaJednostkaCargo, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.domyslnaJednostkaCargo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnaJednostkaCargo)));
            }
        }

        /// <summary>
        /// This setter and the next two follow the decimal pattern: the same numeric value with a
        /// different scale is treated as unchanged.
        /// </summary>
        public decimal DomyslnaDlugoscCargo
        {
            get { return this.domyslnaDlugoscCargo; }
            set
            {
                if (decimal.Equals(this.domyslnaDlugoscCargo, value))
                {
                    return;
                }

                this.domyslnaDlugoscCargo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnaDlugoscCargo)));
            }
        }

        public decimal DomyslnaSzerokoscCargo
        {
            get { return this.domyslnaSzerokoscCargo; }
            set
            {
                if (decimal.Equals(this.domyslnaSzerokoscCargo, value))
                {
                    return;
                }

                this.domyslnaSzerokoscCargo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnaSzerokoscCargo)));
            }
        }

        public decimal DomyslnaWysokoscCargo
        {
            get { return this.domyslnaWysokoscCargo; }
            set
            {
                if (decimal.Equals(this.domyslnaWysokoscCargo, value))
                {
                    return;
                }

                this.domyslnaWysokoscCargo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnaWysokoscCargo)));
            }
        }

        /// <summary>
        /// An independent flag. The class does not require NumerRachunkuBankowego to be filled in
        /// when it is true.
        /// </summary>
        public bool UstawiajPobranieExpress
        {
            get { return this.ustawiajPobranieExpress; }
            set
            {
                if (this.ustawiajPobranieExpress == value)
                {
                    return;
                }

                this.ustawiajPobranieExpress = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.UstawiajPobranieExpress)));
            }
        }

        /// <summary>
        /// Stored as a plain string with no format or checksum test. Spaces or dashes therefore
        /// count as changes under the ordinal comparison.
        /// </summary>
        public string NumerRachunkuBankowego
        {
            get { return this.numerRachunkuBankowego; }
            set
            {
                if (string.Equals(this.numerRachunkuBankowego, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.numerRachunkuBankowego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.NumerRachunkuBankowego)));
            }
        }


        /// <summary>
        /// Independent of WstawiajDomyslneUBezpieczenie. Both can be set together.
        /// </summary>
        public bool UbezpieczenieZWartosci
        {
            get { return this.ubezpieczenieZWartosci; }
            set
            {
                if (this.ubezpieczenieZWartosci == value)
                {
                    return;
                }

                this.ubezpieczenieZWartosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.UbezpieczenieZWartosci)));
            }
        }

        /// <summary>
        /// The constructor turns this on while DomyslnaKwotaUbezpieczenie is still 0. A fresh
        /// instance therefore has default insurance enabled with a zero amount.
        /// </summary>
        public bool WstawiajDomyslneUBezpieczenie
        {
            get { return this.wstawiajDomyslneUBezpieczenie; }
            set
            {
                if (this.wstawiajDomyslneUBezpieczenie == value)
                {
                    return;
                }

                this.wstawiajDomyslneUBezpieczenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WstawiajDomyslneUBezpieczenie)));
            }
        }

        /// <summary>
        /// Accepts any decimal, including 0 and negative amounts.
        /// </summary>
        public decimal DomyslnaKwotaUbezpieczenie
        {
            get { return this.domyslnaKwotaUbezpieczenie; }
            set
            {
                if (decimal.Equals(this.domyslnaKwotaUbezpieczenie, value))
                {
                    return;
                }

                this.domyslnaKwotaUbezpieczenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnaKwotaUbezpieczenie)));
            }
        }

        /// <summary>
        /// This flag and the two notification flags that follow are false by default and
        /// independent of one another.
        /// </summary>
        public bool ZaznaczAdresPrywatnyB2C
        {
            get { return this.zaznaczAdresPrywatnyB2C; }
            set
            {
                if (this.zaznaczAdresPrywatnyB2C == value)
                {
                    return;
                }

                this.zaznaczAdresPrywatnyB2C = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.ZaznaczAdresPrywatnyB2C)));
            }
        }

        public bool ZaznaczAwizacjaSmsDostawy
        {
            get { return this.zaznaczAwizacjaSmsDostawy; }
            set
            {
                if (this.zaznaczAwizacjaSmsDostawy == value)
                {
                    return;
                }

                this.zaznaczAwizacjaSmsDostawy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.ZaznaczAwizacjaSmsDostawy)));
            }
        }

        public bool ZaznaczAwizacjaTelDostawy
        {
            get { return this.zaznaczAwizacjaTelDostawy; }
            set
            {
                if (this.zaznaczAwizacjaTelDostawy == value)
                {
                    return;
                }

                this.zaznaczAwizacjaTelDostawy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.ZaznaczAwizacjaTelDostawy)));
            }
        }

        /// <summary>
        /// True in a fresh instance. It is the only pickup-date mode the constructor selects.
        /// </summary>
        public bool DataOdbioruZBiezacejDaty
        {
            get { return this.dataOdbioruZBiezacejDaty; }
            set
            {
                if (this.dataOdbioruZBiezacejDaty == value)
                {
                    return;
                }

                this.dataOdbioruZBiezacejDaty = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DataOdbioruZBiezacejDaty)));
            }
        }

        /// <summary>
        /// Setting this to true does not switch DataOdbioruZBiezacejDaty off.
        /// </summary>
        public bool DataOdbioruZWybranejDaty
        {
            get { return this.dataOdbioruZWybranejDaty; }
            set
            {
                if (this.dataOdbioruZWybranejDaty == value)
                {
                    return;
                }

                this.dataOdbioruZWybranejDaty = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DataOdbioruZWybranejDaty)));
            }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue until a date is assigned or read back with the saved
        /// settings.
        /// </summary>
        public DateTime WybranaDataOdbioru
        {
            get { return this.wybranaDataOdbioru; }
            set
            {
                // DateTime.Equals compares ticks and ignores Kind. Assigning the same moment with
                // only a different Kind returns early, so the stored Kind stays as it was.
                if (DateTime.Equals(this.wybranaDataOdbioru, value))
                {
                    return;
                }

                this.wybranaDataOdbioru = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WybranaDataOdbioru)));
            }
        }

        /// <summary>
        /// A fourth independent pickup-date flag. Which flags win is not decided in this class.
        /// </summary>
        public bool DataOdbioruNastepnyDzienBezWeekendu
        {
            get { return this.dataOdbioruNastepnyDzienBezWeekendu; }
            set
            {
                if (this.dataOdbioruNastepnyDzienBezWeekendu == value)
                {
                    return;
                }

                this.dataOdbioruNastepnyDzienBezWeekendu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DataOdbioruNastepnyDzienBezWeekendu)));
            }
        }

        /// <summary>
        /// Builds a new object on every call, copying the current values. Later changes to these
        /// settings do not reach a copy that was taken earlier.
        /// </summary>
        public WyznaczenieDatyUstawienia GetUstawieniaDatyOdbioru()
        {
            return new WyznaczenieDatyUstawienia()
            {
                Dzis = this.DataOdbioruZBiezacejDaty,
                Wybrana = this.DataOdbioruZWybranejDaty,
                WybranaData = this.WybranaDataOdbioru,
                NastepnyDzienBezWeekendu = this.dataOdbioruNastepnyDzienBezWeekendu
            };
        }
        /// <summary>
        /// A plain flag that defaults to false.
        /// </summary>
        public bool DomyslnyNiestandard
        {
            get { return this.domyslnyNiestandard; }
            set
            {
                if (this.domyslnyNiestandard == value)
                {
                    return;
                }

                this.domyslnyNiestandard = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnyNiestandard)));
            }
        }
        /// <summary>
        /// Writes the whole current object under NAZWA_PLIKU in the settings location. Only a call
        /// to this persists changes made through the setters.
        /// </summary>
        public void Zapisz()
        {
            Model.COMON.Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// Static so that callers can get an instance without constructing one first. Use the
        /// returned object, then call Zapisz on it to store changes.
        /// </summary>
        public static SubiektGtDoGeisCargoUstawienia Odczytaj()
        {
            // When deserialization yields null, the ?? operator builds a new instance, so callers
            // receive an object with the constructor defaults rather than null.
            return Model.COMON.Serializacja.DeSerializeObject<SubiektGtDoGeisCargoUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SubiektGtDoGeisCargoUstawienia();
        }

        #region Zmiana wartości

        /// <summary>
        /// wykrywanie zmiany wartości.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Metoda uruchamiana przy zmianie wartości pola.
        /// </summary>
        /// <param name="eventArgs">parametry wykonania delegata</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means that unsubscribing on another thread
            // between the check and the call cannot leave a null to invoke.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
