/*
 * Holds one set of parcel settings: boolean flags, a decimal amount and a fixed description
 * string, each exposed as a property that raises PropertyChanged. Every setter returns early when
 * the new value equals the stored one, and otherwise stores it and raises the event with an
 * argument object taken from PropertyChangedArgsCache, so listeners are told only about real
 * changes. Odczytaj builds an instance from the settings file through Serializacja and falls back
 * to constructor defaults when that yields null. Zapisz writes the whole current state back under
 * the same file name and location.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View;

namespace DorvaTor.SELLO.DO_GLSCZ
{
    /// <summary>
    /// Lets serializers that honour this attribute persist the whole object; the event below is
    /// excluded so its subscribers are not written out with the settings.
    /// </summary>
    [Serializable]
    public class PaczkaDoGlsCzUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Zapisz and Odczytaj both use this name with MiejsceZapisu.Ustawienia, so changing it
        /// means settings saved under the old name are no longer read back.
        /// </summary>
        private const string NAZWA_PLIKU = "sello_gls_cz_ustawienia.xml";

        private bool ubezpieczenieZSello;
        private decimal domyslneUbezpieczenie;
        private bool preawizacja;
        private bool ekspres;
        private bool doreczenieWSobote;
        private string stalyOpisZawartosci;
        private bool dodajNumerPaczkiDoOpisuZawartosci;
        private bool dodajNumerParagonuDoOpisuZawartosci;
        private bool dodajNickDoOpisuZawartosci;
        private bool dodajNumerAukcjiDoOpisuZawartosci;
        private bool dodajTytulAukcjiDoOpisuZawartosc;
        private bool dodajSymbolPaczkiDoRef;
        private bool dodajNumerAukcjiDoRef;
        private bool dodajNumerParagonuDoRef;

        /// <summary>
        /// Applies NonSerialized to the event's compiler-generated backing field, because the
        /// attribute cannot be placed on the event itself.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sets the defaults a fresh instance gets when no saved settings are read. Four flags
        /// start true; every other flag starts false, the amount starts at 0 and the description
        /// starts null.
        /// </summary>
        public PaczkaDoGlsCzUstawienia()
        {
            UbezpieczenieZSello = true;
            DodajNumerPaczkiDoOpisuZawartosci = true;
            DodajNumerParagonuDoOpisuZawartosci = true;
            DodajSymbolPaczkiDoRef = true;
        }

        public bool UbezpieczenieZSello
        {
            get
            {
                return ubezpieczenieZSello;
            }
            set
            {
                PaczkaDoGlsCzUstawienia a = this;
                // Comparing before assigning means setting a property to its current value raises
                // no event, which prevents redundant notifications when bound controls write
                // values back.
                if (ubezpieczenieZSello == value)
                {
                    return;
                }

                ubezpieczenieZSello = value;
                // A cached argument object is reused on every change instead of allocating a new
                // PropertyChangedEventArgs each time.
                a.OnPropertyChanged(PropertyChangedArgsCache.UbezpieczenieZSello);
            }
        }

        public decimal DomyslneUbezpieczenie
        {
            get
            {
                return domyslneUbezpieczenie;
            }
            set
            {
                PaczkaDoGlsCzUstawienia a = this;
                // The static Equals boxes both decimals and compares them numerically, so scale is
                // ignored. For example, if 10.0 is stored and 10.00 is assigned, they compare
                // equal, the setter returns, and the stored value keeps the scale of 10.0.
                if (Equals(domyslneUbezpieczenie, value))
                {
                    return;
                }

                domyslneUbezpieczenie = value;
                a.OnPropertyChanged(PropertyChangedArgsCache.DomyslneUbezpieczenie);
            }
        }

        public bool Preawizacja
        {
            get
            {
                return preawizacja;
            }
            set
            {
                PaczkaDoGlsCzUstawienia a = this;
                if (preawizacja == value)
                {
                    return;
                }

                preawizacja = value;
                a.OnPropertyChanged(PropertyChangedArgsCache.Preawizacja);
            }
        }

        public bool Ekspres
        {
            get
            {
                return ekspres;
            }
            set
            {
                PaczkaDoGlsCzUstawienia a = this;
                if (ekspres == value)
                {
                    return;
                }

                ekspres = value;
                a.OnPropertyChanged(PropertyChangedArgsCache.Ekspres);
            }
        }

        public bool DoreczenieWSobote
        {
            get
            {
                return doreczenieWSobote;
            }
            set
            {
                PaczkaDoGlsCzUstawienia a = this;
                if (doreczenieWSobote == value)
                {
                    return;
                }

                doreczenieWSobote = value;
                a.OnPropertyChanged(PropertyChangedArgsCache.DoreczenieWSobote);
            }
        }

        public string StalyOpisZawartosci
        {
            get
            {
                return stalyOpisZawartosci;
            }
            set
            {
                PaczkaDoGlsCzUstawienia a = this;
                // The comparison is ordinal and case-sensitive, so "Abc" replacing "abc" counts as
                // a change. Two nulls compare equal, but null and "" do not, so replacing null
                // with an empty string stores it and raises the event.
                if (string.Equals(stalyOpisZawartosci, value, StringComparison.Ordinal))
                {
                    return;
                }

                stalyOpisZawartosci = value;
                a.OnPropertyChanged(PropertyChangedArgsCache.StalyOpisZawartosci);
            }
        }

        public bool DodajNumerPaczkiDoOpisuZawartosci
        {
            get
            {
                return dodajNumerPaczkiDoOpisuZawartosci;
            }
            set
            {
                PaczkaDoGlsCzUstawienia a = this;
                if (dodajNumerPaczkiDoOpisuZawartosci == value)
                {
                    return;
                }

                dodajNumerPaczkiDoOpisuZawartosci = value;
                a.OnPropertyChanged(PropertyChangedArgsCache.DodajNumerPaczkiDoOpisuZawartosci);
            }
        }

        public bool DodajNumerParagonuDoOpisuZawartosci
        {
            get
            {
                return dodajNumerParagonuDoOpisuZawartosci;
            }
            set
            {
                PaczkaDoGlsCzUstawienia a = this;
                if (dodajNumerParagonuDoOpisuZawartosci == value)
                {
                    return;
                }

                dodajNumerParagonuDoOpisuZawartosci = value;
                a.OnPropertyChanged(PropertyChangedArgsCache.DodajNumerParagonuDoOpisuZawartosci);
            }
        }

        public bool DodajNickDoOpisuZawartosci
        {
            get
            {
                return dodajNickDoOpisuZawartosci;
            }
            set
            {
                PaczkaDoGlsCzUstawienia a = this;
                if (dodajNickDoOpisuZawartosci == value)
                {
                    return;
                }

                dodajNickDoOpisuZawartosci = value;
                a.OnPropertyChanged(PropertyChangedArgsCache.DodajNickDoOpisuZawartosci);
            }
        }

        public bool DodajNumerAukcjiDoOpisuZawartosci
        {
            get
            {
                return dodajNumerAukcjiDoOpisuZawartosci;
            }
            set
            {
                PaczkaDoGlsCzUstawienia a = this;
                if (dodajNumerAukcjiDoOpisuZawartosci == value)
                {
                    return;
                }

                dodajNumerAukcjiDoOpisuZawartosci = value;
                a.OnPropertyChanged(PropertyChangedArgsCache.DodajNumerAukcjiDoOpisuZawartosci);
            }
        }

        /// <summary>
        /// The property name is also the name the serializer may write to the file, so renaming it
        /// could stop previously saved values from loading.
        /// </summary>
        public bool DodajTytulAukcjiDoOpisuZawartosc
        {
            get
            {
                return dodajTytulAukcjiDoOpisuZawartosc;
            }
            set
            {
                PaczkaDoGlsCzUstawienia a = this;
                if (dodajTytulAukcjiDoOpisuZawartosc == value)
                {
                    return;
                }

                dodajTytulAukcjiDoOpisuZawartosc = value;
                a.OnPropertyChanged(PropertyChangedArgsCache.DodajTytulAukcjiDoOpisuZawartosc);
            }
        }

        /// <summary>
        /// This is one of the four flags the constructor sets to true.
        /// </summary>
        public bool DodajSymbolPaczkiDoRef
        {
            get
            {
                return dodajSymbolPaczkiDoRef;
            }
            set
            {
                PaczkaDoGlsCzUstawienia a = this;
                if (dodajSymbolPaczkiDoRef == value)
                {
                    return;
                }

                dodajSymbolPaczkiDoRef = value;
                a.OnPropertyChanged(PropertyChangedArgsCache.DodajSymbolPaczkiDoRef);
            }
        }

        public bool DodajNumerAukcjiDoRef
        {
            get
            {
                return dodajNumerAukcjiDoRef;
            }
            set
            {
                PaczkaDoGlsCzUstawienia a = this;
                if (dodajNumerAukcjiDoRef == value)
                {
                    return;
                }

                dodajNumerAukcjiDoRef = value;
                a.OnPropertyChanged(PropertyChangedArgsCache.DodajNumerAukcjiDoRef);
            }
        }

        public bool DodajNumerParagonuDoRef
        {
            get
            {
                return dodajNumerParagonuDoRef;
            }
            set
            {
                PaczkaDoGlsCzUstawienia a = this;
                if (dodajNumerParagonuDoRef == value)
                {
                    return;
                }

                dodajNumerParagonuDoRef = value;
                a.OnPropertyChanged(PropertyChangedArgsCache.DodajNumerParagonuDoRef);
            }
        }

        /// <summary>
        /// Writes the whole object to the settings file. Any property change made since the last
        /// call stays in memory only until this method runs.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        public static PaczkaDoGlsCzUstawienia Odczytaj()
        {
            // When deserialization gives null, a new instance with the constructor defaults is
            // returned, so callers never receive null from this method.
            return Serializacja.DeSerializeObject<PaczkaDoGlsCzUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ??
                   new PaczkaDoGlsCzUstawienia();
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot make the call run on null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
