using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SELLO.DO_DELTAKURIER
{
    /// <summary>
    /// Saved and loaded as a whole through Serializacja. The event below is kept out of the
    /// serialized state.
    /// </summary>
    [Serializable]
    public class SelloDoDeltaUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Saving and loading both use this name in the roaming user-settings location. If the name
        /// changes, settings saved earlier are no longer the ones read.
        /// </summary>
        private const string NAZWA_PLIKU = @"sello_delta_kurier_ustawienia.xml";

        /// <summary>
        /// These are the defaults for a fresh object, which Odczytaj also returns when
        /// deserialization gives null. Members not set here start at false, 0 or null. For example,
        /// DomyslnaWaga and DomyslnaKwotaUbezpieczenia are 0 until the user changes them.
        /// </summary>
        public SelloDoDeltaUstawienia()
        {
            DomyslnyRodzajPaczki = RodzajPaczkiDelta.Paleta;
            DomyslnyNumerDomu = ".";
            WstawiajUbezpieczenieDomyslne = true;
            WstawiajWageZSello = true;
            DodajSybolPaczkiDoOpisuZawartosci = true;
        }

        #region PRIV
        /// <summary>
        /// The event's backing field is excluded from serialization, so subscribers such as
        /// bindings are not carried into the saved state. A deserialized instance starts with no
        /// subscribers.
        /// </summary>
        [field: NonSerialized] public event PropertyChangedEventHandler PropertyChanged;

        protected void PostPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The delegate is read once, so the null check and the call see the same handler list.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
        #endregion

        #region OGOLNE

        private string kps;
        public string DomyslnyNumerDomu
        {
            get => kps;
            set
            {
                // The comparison is ordinal, so a change of letter case counts as a change and
                // notifies, while null to null does not. The other string settings follow the same
                // rule.
                if (string.Equals(kps, value, StringComparison.Ordinal))
                    return;

                kps = value;
                PostPropertyChanged(PropertyChangedArgsCache.DomyslnyNumerDomu);
            }
        }

        private bool kpt;
        public bool ZaznaczajKsztalt
        {
            get => kpt;
            set
            {
                // Every setter returns early on an equal value. A binding that writes back the
                // value it already holds then raises no PropertyChanged.
                if (kpt == value)
                    return;

                kpt = value;
                PostPropertyChanged(PropertyChangedArgsCache.ZaznaczajKsztalt);
            }
        }

        private int kpu;
        /// <summary>
        /// Dimensions are stored as given; zero or negative values are not rejected here.
        /// </summary>
        public int DomyslnaSzerokosc
        {
            get => kpu;
            set
            {
                if (kpu == value)
                    return;

                kpu = value;
                PostPropertyChanged(PropertyChangedArgsCache.DomyslnaSzerokosc);
            }
        }

        private int kpv;
        public int DomyslnaWysokosc
        {
            get => kpv;
            set
            {
                if (kpv == value)
                    return;

                kpv = value;
                PostPropertyChanged(PropertyChangedArgsCache.DomyslnaWysokosc);
            }
        }

        private int kpw;
        public int DomyslnaDlugosc
        {
            get => kpw;
            set
            {
                if (kpw == value)
                    return;

                kpw = value;
                PostPropertyChanged(PropertyChangedArgsCache.DomyslnaDlugosc);
            }
        }

        private RodzajPaczkiDelta kpx;
        public RodzajPaczkiDelta DomyslnyRodzajPaczki
        {
            get => kpx;
            set
            {
                if (kpx == value)
                    return;

                kpx = value;
                PostPropertyChanged(PropertyChangedArgsCache.DomyslnyRodzajPaczki);
            }
        }

        /// <summary>
        /// This flag is independent of WstawiajWageDomyslna, and this class does not stop both
        /// being true. Any precedence between them lies with the code that reads them.
        /// </summary>
        private bool kpy;
        public bool WstawiajWageZSello
        {
            get => kpy;
            set
            {
                if (kpy == value)
                    return;

                kpy = value;
                PostPropertyChanged(PropertyChangedArgsCache.WstawiajWageZSello);
            }
        }

        private bool kpz;
        public bool WstawiajWageDomyslna
        {
            get => kpz;
            set
            {
                if (kpz == value)
                    return;

                kpz = value;
                PostPropertyChanged(PropertyChangedArgsCache.WstawiajWageDomyslna);
            }
        }

        private decimal kqa;
        public decimal DomyslnaWaga
        {
            get => kqa;
            set
            {
                // Decimal equality ignores scale. Going from 1.0 to 1.00 counts as equal, raises
                // no notification and keeps the stored 1.0.
                if (kqa == value)
                    return;

                kqa = value;
                PostPropertyChanged(PropertyChangedArgsCache.DomyslnaWaga);
            }
        }
        #endregion

        #region NR ZEWNATRZ

        /// <summary>
        /// The external-number, MPK and contents groups each have their own flags, so the same
        /// order detail can go into several fields at once.
        /// </summary>
        private bool kqb;
        public bool DodajSybolPaczkiDoNrZewn
        {
            get => kqb;
            set
            {
                if (kqb == value)
                    return;

                kqb = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajSybolPaczkiDoNrZewn);
            }
        }

        private bool kqc;
        public bool DodajNrParagonuDoNrZewn
        {
            get => kqc;
            set
            {
                if (kqc == value)
                    return;

                kqc = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajNrParagonuDoNrZewn);
            }
        }

        private bool kqd;
        public bool DodajNickKupujacegoDoNrZewn
        {
            get => kqd;
            set
            {
                if (kqd == value)
                    return;

                kqd = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajNickKupujacegoDoNrZewn);
            }
        }

        private bool kqe;
        public bool DodajNumerAukcjiDoNrZewn
        {
            get => kqe;
            set
            {
                if (kqe == value)
                    return;

                kqe = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajNumerAukcjiDoNrZewn);
            }
        }

        private bool kqf;
        public bool DodajTytulAukcjiDoNrZewn
        {
            get => kqf;
            set
            {
                if (kqf == value)
                    return;

                kqf = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajTytulAukcjiDoNrZewn);
            }
        }
        #endregion

        #region MPK

        private string kqg;
        public string StaleMpk
        {
            get => kqg;
            set
            {
                if (string.Equals(kqg, value, StringComparison.Ordinal))
                    return;

                kqg = value;
                PostPropertyChanged(PropertyChangedArgsCache.StaleMpk);
            }
        }

        private bool kqh;
        public bool DodajSybolPaczkiDoMpk
        {
            get => kqh;
            set
            {
                if (kqh == value)
                    return;

                kqh = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajSybolPaczkiDoMpk);
            }
        }

        private bool kqi;
        public bool DodajNrParagonuDoMpk
        {
            get => kqi;
            set
            {
                if (kqi == value)
                    return;

                kqi = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajNrParagonuDoMpk);
            }
        }

        private bool kqj;
        public bool DodajNickKupujacegoDoMpk
        {
            get => kqj;
            set
            {
                if (kqj == value)
                    return;

                kqj = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajNickKupujacegoDoMpk);
            }
        }

        private bool kqk;
        public bool DodajNumerAukcjiDoMpk
        {
            get => kqk;
            set
            {
                if (kqk == value)
                    return;

                kqk = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajNumerAukcjiDoMpk);
            }
        }

        private bool kql;
        public bool DodajTytulAukcjiDoMpk
        {
            get => kql;
            set
            {
                if (kql == value)
                    return;

                kql = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajTytulAukcjiDoMpk);
            }
        }

        private string kqm;
        public string StalyOpisZawartosci
        {
            get => kqm;
            set
            {
                if (string.Equals(kqm, value, StringComparison.Ordinal))
                    return;

                kqm = value;
                PostPropertyChanged(PropertyChangedArgsCache.StalyOpisZawartosci);
            }
        }
        #endregion

        #region OPIS ZAWARTOSCI

        private bool kqn;
        public bool DodajSybolPaczkiDoOpisuZawartosci
        {
            get => kqn;
            set
            {
                if (kqn == value)
                    return;

                kqn = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajSybolPaczkiDoOpisuZawartosci);
            }
        }

        private bool kqo;
        public bool DodajNrParagonuDoOpisuZawartosci
        {
            get => kqo;
            set
            {
                if (kqo == value)
                    return;

                kqo = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajNrParagonuDoOpisuZawartosci);
            }
        }

        private bool kqp;
        public bool DodajNickKupujacegoDoOpisuZawartosci
        {
            get => kqp;
            set
            {
                if (kqp == value)
                    return;

                kqp = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajNickKupujacegoDoOpisuZawartosci);
            }
        }
        
        private bool kqq;
        public bool DodajNumerAukcjiDoOpisuZawartosci
        {
            get => kqq;
            set
            {
                if (kqq == value)
                    return;

                kqq = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajNumerAukcjiDoOpisuZawartosci);
            }
        }
        
        private bool kqr;
        public bool DodajTytulAukcjiDoOpisuZawartosci
        {
            get => kqr;
            set
            {
                if (kqr == value)
                    return;

                kqr = value;
                PostPropertyChanged(PropertyChangedArgsCache.DodajTytulAukcjiDoOpisuZawartosci);
            }
        }
        #endregion

        private string kqs;
        public string NumerRachunkuBankowego
        {
            get => kqs;
            set
            {
                // The account number is stored as entered, with no format check here.
                if (string.Equals(kqs, value, StringComparison.Ordinal))
                    return;

                kqs = value;
                PostPropertyChanged(PropertyChangedArgsCache.NumerRachunkuBankowego);
            }
        }

        #region UBEZPIECZENIA, POWIADWOMIENIA, 

        private bool kqt;
        public bool UbezpieczenieZSello
        {
            get => kqt;
            set
            {
                if (kqt == value)
                    return;

                kqt = value;
                PostPropertyChanged(PropertyChangedArgsCache.UbezpieczenieZSello);
            }
        }

        private bool kqu;
        public bool WstawiajUbezpieczenieDomyslne
        {
            get => kqu;
            set
            {
                if (kqu == value)
                    return;

                kqu = value;
                PostPropertyChanged(PropertyChangedArgsCache.WstawiajUbezpieczenieDomyslne);
            }
        }

        /// <summary>
        /// This amount starts at 0 in a new object, even though WstawiajUbezpieczenieDomyslne
        /// starts true.
        /// </summary>
        private decimal kqv;
        public decimal DomyslnaKwotaUbezpieczenia
        {
            get => kqv;
            set
            {
                if (kqv == value)
                    return;

                kqv = value;
                PostPropertyChanged(PropertyChangedArgsCache.DomyslnaKwotaUbezpieczenia);
            }
        }

        private bool kqw;
        public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get => kqw;
            set
            {
                if (kqw == value)
                    return;

                kqw = value;
                PostPropertyChanged(PropertyChangedArgsCache.ZwiekszajUbezpieczenieDoKwotyPobrania);
            }
        }
        #endregion

        #region USLUGI DODATKOWE
        private bool kqx;
        public bool ZaznaczajDoreczenieDoSieciHandlowych
        {
            get => kqx;
            set
            {
                if (kqx == value)
                    return;

                kqx = value;
                PostPropertyChanged(PropertyChangedArgsCache.ZaznaczajDoreczenieDoSieciHandlowych);
            }
        }

        private bool kqy;
        /// <summary>
        /// Check usługe jesli paczka jest na prywatny adres
        /// </summary>
        public bool ZaznaczajDoreczenieNaAdresPrywatny
        {
            get => kqy;
            set
            {
                if (kqy == value)
                    return;

                kqy = value;
                PostPropertyChanged(PropertyChangedArgsCache.ZaznaczajDoreczenieNaAdresPrywatny);
            }
        }
        
        private bool kqz;
        public bool ZaznaczajPotwierdzenieDorNaEmail
        {
            get => kqz;
            set
            {
                if (kqz == value)
                    return;

                kqz = value;
                PostPropertyChanged(PropertyChangedArgsCache.ZaznaczajPotwierdzenieDorNaEmail);
            }
        }
        
        private bool kra;
        public bool ZaznaczajPotwierdzeneiNadNaEmail
        {
            get => kra;
            set
            {
                if (kra == value)
                    return;

                kra = value;
                PostPropertyChanged(PropertyChangedArgsCache.ZaznaczajPotwierdzeneiNadNaEmail);
            }
        }

        private bool krb;
        public bool ZaznaczajZwrotDokumentow
        {
            get => krb;
            set
            {
                if (krb == value)
                    return;

                krb = value;
                PostPropertyChanged(PropertyChangedArgsCache.ZaznaczajZwrotDokumentow);
            }
        }

        private bool krc;
        public bool ZaznaczajZwrotKopiiListu
        {
            get => krc;
            set
            {
                if (krc == value)
                    return;

                krc = value;
                PostPropertyChanged(PropertyChangedArgsCache.ZaznaczajZwrotKopiiListu);
            }
        }
        #endregion USLUGI DODATKOWE

        /// <summary>
        /// Never returns null: a null from deserialization is replaced by a new instance with
        /// constructor defaults. An exception thrown while reading still propagates to the caller.
        /// </summary>
        public static SelloDoDeltaUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<SelloDoDeltaUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SelloDoDeltaUstawienia();
        }

        public void Zapisz()
        {
            // Writes the whole object to the same file name and location that Odczytaj reads from.
            // The two calls must keep matching arguments.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }
    }
}
