/*
 * Holds a persisted set of shipment settings: mostly on/off flags, plus default parcel dimensions,
 * weight, insurance amount, a package kind and a few free-text values. Each property keeps its
 * value in a private field and raises PropertyChanged through PostPropertyChanged only when the
 * incoming value differs from the stored one, so a bound view is notified once per real change.
 * The constructor gives five properties non-default starting values, and every other one starts at
 * its type default (false, 0 or null). Odczytaj loads a saved instance or falls back to a fresh
 * one, and Zapisz writes the current instance back under the same file name and location, so the
 * two calls form a round trip.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SELLO.DO_DELTAKURIER
{
    /// <summary>
    /// The attribute opts the class into runtime serialization, which is why the event below has to
    /// be excluded from it.
    /// </summary>
    [Serializable]
    public class SelloDoDeltaUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by Odczytaj and Zapisz; changing it points both at a different file, so settings
        /// saved under the old name are no longer read back.
        /// </summary>
        private const string NAZWA_PLIKU = @"sello_delta_kurier_ustawienia.xml";

        /// <summary>
        /// Only five properties get starting values here. The setters do call PostPropertyChanged,
        /// but no handler can be attached to a new object yet, so nothing fires.
        /// </summary>
        public SelloDoDeltaUstawienia()
        {
            DomyslnyRodzajPaczki = RodzajPaczkiDelta.Paleta;
            // The house number default is a one-character placeholder string, not null or empty.
            DomyslnyNumerDomu = ".";
            WstawiajUbezpieczenieDomyslne = true;
            WstawiajWageZSello = true;
            DodajSybolPaczkiDoOpisuZawartosci = true;
        }

        #region PRIV
        /// <summary>
        /// The field-targeted attribute applies to the event's backing delegate field, so
        /// subscribers such as views are not written out with the settings and do not need to be
        /// serializable themselves.
        /// </summary>
        [field: NonSerialized] public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected so a derived class can raise notifications with its own args. The delegate is
        /// read into a local once, so the null check and the call see the same invocation list even
        /// if a subscriber detaches meanwhile.
        /// </summary>
        protected void PostPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
        #endregion

        #region OGOLNE

        private string _domyslnyNumerDomu;
        public string DomyslnyNumerDomu
        {
            get => _domyslnyNumerDomu;
            set
            {
                // Ordinal comparison means only an exact character match counts as unchanged:
                // going from "5A" to "5a" raises an event, null to null does not, and null to ""
                // does.
                if (string.Equals(_domyslnyNumerDomu, value, StringComparison.Ordinal))
                    return;

                _domyslnyNumerDomu = value;
                // Each setter passes the cached args entry for its own property. Passing another
                // property's entry would make bindings refresh the wrong field.
                PostPropertyChanged(PropertyChangedArgsCache.DomyslnyNumerDomu);
            }
        }

        /// <summary>
        /// A plain flag with no default in the constructor, so it starts false.
        /// </summary>
        private bool _zaznaczajKsztalt;
        public bool ZaznaczajKsztalt
        {
            get => _zaznaczajKsztalt;
            set
            {
                if (_zaznaczajKsztalt == value)
                    return;

                _zaznaczajKsztalt = value;
                PostPropertyChanged(PropertyChangedArgsCache.ZaznaczajKsztalt);
            }
        }

        /// <summary>
        /// The three dimensions accept any int, including zero and negatives, and stay 0 until set.
        /// No units are fixed here.
        /// </summary>
        private int _domyslnaSzerokosc;
        public int DomyslnaSzerokosc
        {
            get => _domyslnaSzerokosc;
            set
            {
                if (_domyslnaSzerokosc == value)
                    return;

                _domyslnaSzerokosc = value;
                PostPropertyChanged(PropertyChangedArgsCache.DomyslnaSzerokosc);
            }
        }

        private int _domyslnaWysokosc;
        public int DomyslnaWysokosc
        {
            get => _domyslnaWysokosc;
            set
            {
                if (_domyslnaWysokosc == value)
                    return;

                _domyslnaWysokosc = value;
                PostPropertyChanged(PropertyChangedArgsCache.DomyslnaWysokosc);
            }
        }

        private int _domyslnaDlugosc;
        public int DomyslnaDlugosc
        {
            get => _domyslnaDlugosc;
            set
            {
                if (_domyslnaDlugosc == value)
                    return;

                _domyslnaDlugosc = value;
                PostPropertyChanged(PropertyChangedArgsCache.DomyslnaDlugosc);
            }
        }

        /// <summary>
        /// The constructor starts this at RodzajPaczkiDelta.Paleta. The setter accepts any value of
        /// the enum type, including a cast number that matches no named member.
        /// </summary>
        private RodzajPaczkiDelta _domyslnyRodzajPaczki;
        public RodzajPaczkiDelta DomyslnyRodzajPaczki
        {
            get => _domyslnyRodzajPaczki;
            set
            {
                if (_domyslnyRodzajPaczki == value)
                    return;

                _domyslnyRodzajPaczki = value;
                PostPropertyChanged(PropertyChangedArgsCache.DomyslnyRodzajPaczki);
            }
        }

        /// <summary>
        /// Starts true. It is independent of WstawiajWageDomyslna, and nothing here stops both
        /// flags from being true at once.
        /// </summary>
        private bool _wstawiajWageZSello;
        public bool WstawiajWageZSello
        {
            get => _wstawiajWageZSello;
            set
            {
                if (_wstawiajWageZSello == value)
                    return;

                _wstawiajWageZSello = value;
                PostPropertyChanged(PropertyChangedArgsCache.WstawiajWageZSello);
            }
        }

        /// <summary>
        /// Starts false. Setting it does not clear WstawiajWageZSello or change DomyslnaWaga.
        /// </summary>
        private bool _wstawiajWageDomyslna;
        public bool WstawiajWageDomyslna
        {
            get => _wstawiajWageDomyslna;
            set
            {
                if (_wstawiajWageDomyslna == value)
                    return;

                _wstawiajWageDomyslna = value;
                PostPropertyChanged(PropertyChangedArgsCache.WstawiajWageDomyslna);
            }
        }

        private decimal _domyslnaWaga;
        public decimal DomyslnaWaga
        {
            get => _domyslnaWaga;
            set
            {
                // Decimal equality ignores scale, so after 2.5m is stored, setting 2.50m counts as
                // unchanged: the field keeps 2.5 and no event is raised.
                if (_domyslnaWaga == value)
                    return;

                _domyslnaWaga = value;
                PostPropertyChanged(PropertyChangedArgsCache.DomyslnaWaga);
            }
        }
        #endregion

        #region NR ZEWNATRZ

        /// <summary>
        /// The five flags in this region are independent toggles, all false until set, and none of
        /// them affects the others.
        /// </summary>
        private bool _dodajSybolPaczkiDoNrZewn;
        public bool DodajSybolPaczkiDoNrZewn
        {
            get => _dodajSybolPaczkiDoNrZewn;
            set
            {
                if (_dodajSybolPaczkiDoNrZewn == value)
                    return;

                _dodajSybolPaczkiDoNrZewn = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajSybolPaczkiDoNrZewn);
            }
        }

        private bool _dodajNrParagonuDoNrZewn;
        public bool DodajNrParagonuDoNrZewn
        {
            get => _dodajNrParagonuDoNrZewn;
            set
            {
                if (_dodajNrParagonuDoNrZewn == value)
                    return;

                _dodajNrParagonuDoNrZewn = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajNrParagonuDoNrZewn);
            }
        }

        private bool _dodajNickKupujacegoDoNrZewn;
        public bool DodajNickKupujacegoDoNrZewn
        {
            get => _dodajNickKupujacegoDoNrZewn;
            set
            {
                if (_dodajNickKupujacegoDoNrZewn == value)
                    return;

                _dodajNickKupujacegoDoNrZewn = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajNickKupujacegoDoNrZewn);
            }
        }

        private bool _dodajNumerAukcjiDoNrZewn;
        public bool DodajNumerAukcjiDoNrZewn
        {
            get => _dodajNumerAukcjiDoNrZewn;
            set
            {
                if (_dodajNumerAukcjiDoNrZewn == value)
                    return;

                _dodajNumerAukcjiDoNrZewn = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajNumerAukcjiDoNrZewn);
            }
        }

        private bool _dodajTytulAukcjiDoNrZewn;
        public bool DodajTytulAukcjiDoNrZewn
        {
            get => _dodajTytulAukcjiDoNrZewn;
            set
            {
                if (_dodajTytulAukcjiDoNrZewn == value)
                    return;

                _dodajTytulAukcjiDoNrZewn = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajTytulAukcjiDoNrZewn);
            }
        }
        #endregion

        #region MPK

        /// <summary>
        /// Free text compared ordinally, like the other string settings, and null until set.
        /// </summary>
        private string _staleMpk;
        public string StaleMpk
        {
            get => _staleMpk;
            set
            {
                if (string.Equals(_staleMpk, value, StringComparison.Ordinal))
                    return;

                _staleMpk = value;
                PostPropertyChanged(PropertyChangedArgsCache.StaleMpk);
            }
        }

        /// <summary>
        /// Same pattern as the external-number flags above. All five start false.
        /// </summary>
        private bool _dodajSybolPaczkiDoMpk;
        public bool DodajSybolPaczkiDoMpk
        {
            get => _dodajSybolPaczkiDoMpk;
            set
            {
                if (_dodajSybolPaczkiDoMpk == value)
                    return;

                _dodajSybolPaczkiDoMpk = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajSybolPaczkiDoMpk);
            }
        }

        private bool _dodajNrParagonuDoMpk;
        public bool DodajNrParagonuDoMpk
        {
            get => _dodajNrParagonuDoMpk;
            set
            {
                if (_dodajNrParagonuDoMpk == value)
                    return;

                _dodajNrParagonuDoMpk = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajNrParagonuDoMpk);
            }
        }

        private bool _dodajNickKupujacegoDoMpk;
        public bool DodajNickKupujacegoDoMpk
        {
            get => _dodajNickKupujacegoDoMpk;
            set
            {
                if (_dodajNickKupujacegoDoMpk == value)
                    return;

                _dodajNickKupujacegoDoMpk = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajNickKupujacegoDoMpk);
            }
        }

        private bool _dodajNumerAukcjiDoMpk;
        public bool DodajNumerAukcjiDoMpk
        {
            get => _dodajNumerAukcjiDoMpk;
            set
            {
                if (_dodajNumerAukcjiDoMpk == value)
                    return;

                _dodajNumerAukcjiDoMpk = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajNumerAukcjiDoMpk);
            }
        }

        private bool _dodajTytulAukcjiDoMpk;
        public bool DodajTytulAukcjiDoMpk
        {
            get => _dodajTytulAukcjiDoMpk;
            set
            {
                if (_dodajTytulAukcjiDoMpk == value)
                    return;

                _dodajTytulAukcjiDoMpk = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajTytulAukcjiDoMpk);
            }
        }

        /// <summary>
        /// Null until set. A change in letter case alone still counts as a new value and raises an
        /// event.
        /// </summary>
        private string _stalyOpisZawartosci;
        public string StalyOpisZawartosci
        {
            get => _stalyOpisZawartosci;
            set
            {
                if (string.Equals(_stalyOpisZawartosci, value, StringComparison.Ordinal))
                    return;

                _stalyOpisZawartosci = value;
                PostPropertyChanged(PropertyChangedArgsCache.StalyOpisZawartosci);
            }
        }
        #endregion

        #region OPIS ZAWARTOSCI

        /// <summary>
        /// The only content-description flag the constructor switches on. The other four in this
        /// region start false.
        /// </summary>
        private bool _dodajSybolPaczkiDoOpisuZawartosci;
        public bool DodajSybolPaczkiDoOpisuZawartosci
        {
            get => _dodajSybolPaczkiDoOpisuZawartosci;
            set
            {
                if (_dodajSybolPaczkiDoOpisuZawartosci == value)
                    return;

                _dodajSybolPaczkiDoOpisuZawartosci = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajSybolPaczkiDoOpisuZawartosci);
            }
        }

        private bool _dodajNrParagonuDoOpisuZawartosci;
        public bool DodajNrParagonuDoOpisuZawartosci
        {
            get => _dodajNrParagonuDoOpisuZawartosci;
            set
            {
                if (_dodajNrParagonuDoOpisuZawartosci == value)
                    return;

                _dodajNrParagonuDoOpisuZawartosci = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajNrParagonuDoOpisuZawartosci);
            }
        }

        private bool _dodajNickKupujacegoDoOpisuZawartosci;
        public bool DodajNickKupujacegoDoOpisuZawartosci
        {
            get => _dodajNickKupujacegoDoOpisuZawartosci;
            set
            {
                if (_dodajNickKupujacegoDoOpisuZawartosci == value)
                    return;

                _dodajNickKupujacegoDoOpisuZawartosci = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajNickKupujacegoDoOpisuZawartosci);
            }
        }
        
        private bool _dodajNumerAukcjiDoOpisuZawartosci;
        public bool DodajNumerAukcjiDoOpisuZawartosci
        {
            get => _dodajNumerAukcjiDoOpisuZawartosci;
            set
            {
                if (_dodajNumerAukcjiDoOpisuZawartosci == value)
                    return;

                _dodajNumerAukcjiDoOpisuZawartosci = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajNumerAukcjiDoOpisuZawartosci);
            }
        }
        
        private bool _dodajTytulAukcjiDoOpisuZawartosci;
        public bool DodajTytulAukcjiDoOpisuZawartosci
        {
            get => _dodajTytulAukcjiDoOpisuZawartosci;
            set
            {
                if (_dodajTytulAukcjiDoOpisuZawartosci == value)
                    return;

                _dodajTytulAukcjiDoOpisuZawartosci = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajTytulAukcjiDoOpisuZawartosci);
            }
        }
        #endregion

        /// <summary>
        /// Stored as entered, with no format check, so "12 34" and "1234" are different values and
        /// changing one into the other raises an event.
        /// </summary>
        private string _numerRachunkuBankowego;
        public string NumerRachunkuBankowego
        {
            get => _numerRachunkuBankowego;
            set
            {
                if (string.Equals(_numerRachunkuBankowego, value, StringComparison.Ordinal))
                    return;

                _numerRachunkuBankowego = value;
                PostPropertyChanged(PropertyChangedArgsCache.NumerRachunkuBankowego);
            }
        }

        #region UBEZPIECZENIA, POWIADWOMIENIA, 

        /// <summary>
        /// Starts false, while WstawiajUbezpieczenieDomyslne starts true. Nothing in the setters
        /// keeps the two flags mutually exclusive.
        /// </summary>
        private bool _ubezpieczenieZSello;
        public bool UbezpieczenieZSello
        {
            get => _ubezpieczenieZSello;
            set
            {
                if (_ubezpieczenieZSello == value)
                    return;

                _ubezpieczenieZSello = value;
                PostPropertyChanged(PropertyChangedArgsCache.UbezpieczenieZSello);
            }
        }

        /// <summary>
        /// Because DomyslnaKwotaUbezpieczenia starts at 0, a fresh instance has this flag on with
        /// an amount of 0 until the user enters one.
        /// </summary>
        private bool _wstawiajUbezpieczenieDomyslne;
        public bool WstawiajUbezpieczenieDomyslne
        {
            get => _wstawiajUbezpieczenieDomyslne;
            set
            {
                if (_wstawiajUbezpieczenieDomyslne == value)
                    return;

                _wstawiajUbezpieczenieDomyslne = value;
                PostPropertyChanged(PropertyChangedArgsCache.WstawiajUbezpieczenieDomyslne);
            }
        }

        /// <summary>
        /// Decimal compared by value, so 100m and 100.00m count as equal and the second assignment
        /// keeps the first value without notifying.
        /// </summary>
        private decimal _domyslnaKwotaUbezpieczenia;
        public decimal DomyslnaKwotaUbezpieczenia
        {
            get => _domyslnaKwotaUbezpieczenia;
            set
            {
                if (_domyslnaKwotaUbezpieczenia == value)
                    return;

                _domyslnaKwotaUbezpieczenia = value;
                PostPropertyChanged(PropertyChangedArgsCache.DomyslnaKwotaUbezpieczenia);
            }
        }

        /// <summary>
        /// A stored flag only. Nothing in this class compares it with DomyslnaKwotaUbezpieczenia.
        /// </summary>
        private bool _zwiekszajUbezpieczenieDoKwotyPobrania;
        public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get => _zwiekszajUbezpieczenieDoKwotyPobrania;
            set
            {
                if (_zwiekszajUbezpieczenieDoKwotyPobrania == value)
                    return;

                _zwiekszajUbezpieczenieDoKwotyPobrania = value;
                PostPropertyChanged(PropertyChangedArgsCache.ZwiekszajUbezpieczenieDoKwotyPobrania);
            }
        }
        #endregion

        #region USLUGI DODATKOWE
        /// <summary>
        /// Every flag in this region starts false and is set independently of the others.
        /// </summary>
        private bool _zaznaczajDoreczenieDoSieciHandlowych;
        public bool ZaznaczajDoreczenieDoSieciHandlowych
        {
            get => _zaznaczajDoreczenieDoSieciHandlowych;
            set
            {
                if (_zaznaczajDoreczenieDoSieciHandlowych == value)
                    return;

                _zaznaczajDoreczenieDoSieciHandlowych = value;
                PostPropertyChanged(PropertyChangedArgsCache.ZaznaczajDoreczenieDoSieciHandlowych);
            }
        }

        /// <summary>
        /// Starts false like the rest of this region. The setter follows the same
        /// change-then-notify pattern.
        /// </summary>
        private bool _zaznaczajDoreczenieNaAdresPrywatny;
        /// <summary>
        /// Check usługe jesli paczka jest na prywatny adres
        /// </summary>
        public bool ZaznaczajDoreczenieNaAdresPrywatny
        {
            get => _zaznaczajDoreczenieNaAdresPrywatny;
            set
            {
                if (_zaznaczajDoreczenieNaAdresPrywatny == value)
                    return;

                _zaznaczajDoreczenieNaAdresPrywatny = value;
                PostPropertyChanged(PropertyChangedArgsCache.ZaznaczajDoreczenieNaAdresPrywatny);
            }
        }
        
        private bool _zaznaczajPotwierdzenieDorNaEmail;
        public bool ZaznaczajPotwierdzenieDorNaEmail
        {
            get => _zaznaczajPotwierdzenieDorNaEmail;
            set
            {
                if (_zaznaczajPotwierdzenieDorNaEmail == value)
                    return;

                _zaznaczajPotwierdzenieDorNaEmail = value;
                PostPropertyChanged(PropertyChangedArgsCache.ZaznaczajPotwierdzenieDorNaEmail);
            }
        }
        
        /// <summary>
        /// The property name is used exactly as spelled in the args cache and in any binding path,
        /// so the two must match character for character.
        /// </summary>
        private bool _zaznaczajPotwierdzeneiNadNaEmail;
        public bool ZaznaczajPotwierdzeneiNadNaEmail
        {
            get => _zaznaczajPotwierdzeneiNadNaEmail;
            set
            {
                if (_zaznaczajPotwierdzeneiNadNaEmail == value)
                    return;

                _zaznaczajPotwierdzeneiNadNaEmail = value;
                PostPropertyChanged(PropertyChangedArgsCache.ZaznaczajPotwierdzeneiNadNaEmail);
            }
        }

        /// <summary>
        /// The two return flags are separate settings, and enabling one does not enable the other.
        /// </summary>
        private bool _zaznaczajZwrotDokumentow;
        public bool ZaznaczajZwrotDokumentow
        {
            get => _zaznaczajZwrotDokumentow;
            set
            {
                if (_zaznaczajZwrotDokumentow == value)
                    return;

                _zaznaczajZwrotDokumentow = value;
                PostPropertyChanged(PropertyChangedArgsCache.ZaznaczajZwrotDokumentow);
            }
        }

        private bool _zaznaczajZwrotKopiiListu;
        public bool ZaznaczajZwrotKopiiListu
        {
            get => _zaznaczajZwrotKopiiListu;
            set
            {
                if (_zaznaczajZwrotKopiiListu == value)
                    return;

                _zaznaczajZwrotKopiiListu = value;
                PostPropertyChanged(PropertyChangedArgsCache.ZaznaczajZwrotKopiiListu);
            }
        }
        #endregion USLUGI DODATKOWE

        /// <summary>
        /// Always returns a usable instance. If deserialization yields null, the constructor
        /// defaults apply (Paleta, "." and the three true flags), so callers need no null check on
        /// this path.
        /// </summary>
        public static SelloDoDeltaUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<SelloDoDeltaUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SelloDoDeltaUstawienia();
        }

        /// <summary>
        /// Writes the whole instance. Property changes stay in memory only until this runs, and
        /// saving raises no PropertyChanged.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }
    }
}
