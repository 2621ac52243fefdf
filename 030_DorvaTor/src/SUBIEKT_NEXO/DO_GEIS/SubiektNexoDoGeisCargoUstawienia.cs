/*
 * Keeps a flat set of string, flag and decimal settings as change-notifying properties and stores
 * or reloads them as one object through the Serializacja helper, under a fixed file name and the
 * MiejsceZapisu.TylkoMojeDokumentyUzytkownika location. The expected flow starts with Odczytaj,
 * which returns either the stored instance or a fresh default one. A bound view then edits the
 * properties, and each real change raises PropertyChanged. Zapisz writes the whole object as it
 * stands at that moment. The setters never save on their own, so edits are lost unless Zapisz is
 * called. The only shared state is the backing fields and the subscriber list behind
 * PropertyChanged.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Markup;

namespace DorvaTor.SUBIEKT_NEXO.DO_GEIS
{
    /// <summary>
    /// The class is marked [Serializable] for serializers that honour that attribute, and it
    /// implements INotifyPropertyChanged so a bound view follows every property through the one
    /// event below.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoGeisCargoUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Zapisz and Odczytaj both use this one name, so both must point at the same file.
        /// Renaming it orphans settings already saved under the old name, and Odczytaj would then
        /// fall back to defaults.
        /// </summary>
        private const string NAZWA_PLIKU = "subiekt_nexo_geis_cargo_ustawienia.xml";

        /// <summary>
        /// The public parameterless constructor lets deserialization and the fallback in Odczytaj
        /// create an instance. A new instance has every string null, every flag false and both
        /// decimals zero, and those are the values a first run starts from.
        /// </summary>
        public SubiektNexoDoGeisCargoUstawienia()
        {
            
        }

        /// <summary>
        /// Each property below follows the same pattern: a private backing field and a setter that
        /// returns early when the value is unchanged, so PropertyChanged fires only on a real
        /// change.
        /// </summary>
        private string _DomyslneUwagiDlaOdbiorcy;
        public string DomyslneUwagiDlaOdbiorcy
        {
            get
            {
                return this._DomyslneUwagiDlaOdbiorcy;
            }
            set
            {
                // The static String.Equals accepts nulls and compares ordinally. null against null
                // counts as equal, but null against "" does not, so clearing a text box that
                // started null still raises the event. "abc" against "ABC" also counts as a
                // change.
                if (String.Equals(this._DomyslneUwagiDlaOdbiorcy, value) == true)
                {
                    return;
                }

                // The field is assigned before the event is raised so that handlers reading the
                // property inside the callback already see the new value. Swapping these two lines
                // would hand them the old one.
                this._DomyslneUwagiDlaOdbiorcy = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslneUwagiDlaOdbiorcy)));
            }
        }

        private string _DomyslneUwagiDlaKierowcy;
        public string DomyslneUwagiDlaKierowcy
        {
            get
            {
                return this._DomyslneUwagiDlaKierowcy;
            }
            set
            {
                if (String.Equals(this._DomyslneUwagiDlaKierowcy, value) == true)
                {
                    return;
                }

                this._DomyslneUwagiDlaKierowcy = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslneUwagiDlaKierowcy)));
            }
        }

        /// <summary>
        /// This string follows the same null and ordinal rules as the strings above. Nothing here
        /// checks its content or length, so any string, including null, is kept as given.
        /// </summary>
        private string _DomyslnaWaluta;
        public string DomyslnaWaluta
        {
            get
            {
                return this._DomyslnaWaluta;
            }
            set
            {
                if (String.Equals(this._DomyslnaWaluta, value) == true)
                {
                    return;
                }

                this._DomyslnaWaluta = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaluta)));
            }
        }
        
        private string _DomyslnyKodKraju;
        public string DomyslnyKodKraju
        {
            get
            {
                return this._DomyslnyKodKraju;
            }
            set
            {
                if (String.Equals(this._DomyslnyKodKraju, value) == true)
                {
                    return;
                }

                this._DomyslnyKodKraju = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyKodKraju)));
            }
        }


        /// <summary>
        /// The four DodajNumer…DoNrZew flags are independent booleans. Setting one never changes
        /// another, so any mix, including all or none, can be stored.
        /// </summary>
        private bool _DodajNumerDOkumentuDoNrZew;
        public bool DodajNumerDOkumentuDoNrZew
        {
            get
            {
                return this._DodajNumerDOkumentuDoNrZew;
            }
            set
            {
                if (this._DodajNumerDOkumentuDoNrZew == value)
                {
                    return;
                }

                this._DodajNumerDOkumentuDoNrZew = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDOkumentuDoNrZew)));
            }
        }
        
        private bool _DodajNumerZrodlowyDoNrZew;
        public bool DodajNumerZrodlowyDoNrZew
        {
            get
            {
                return this._DodajNumerZrodlowyDoNrZew;
            }
            set
            {
                if (this._DodajNumerZrodlowyDoNrZew == value)
                {
                    return;
                }

                this._DodajNumerZrodlowyDoNrZew = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerZrodlowyDoNrZew)));
            }
        }

        private bool _DodajNumerKoncowyDoNrZew;
        public bool DodajNumerKoncowyDoNrZew
        {
            get
            {
                return this._DodajNumerKoncowyDoNrZew;
            }
            set
            {
                if (this._DodajNumerKoncowyDoNrZew == value)
                {
                    return;
                }

                this._DodajNumerKoncowyDoNrZew = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerKoncowyDoNrZew)));
            }
        }
        
        private bool _DodajNumerOryginaluDoNrZew;
        public bool DodajNumerOryginaluDoNrZew
        {
            get
            {
                return this._DodajNumerOryginaluDoNrZew;
            }
            set
            {
                if (this._DodajNumerOryginaluDoNrZew == value)
                {
                    return;
                }

                this._DodajNumerOryginaluDoNrZew = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerOryginaluDoNrZew)));
            }
        }

        /// <summary>
        /// The four DodajNumer…DoNrRef flags repeat the NrZew set field for field. They are
        /// likewise independent, and no code here links them to their NrZew counterparts.
        /// </summary>
        private bool _DodajNumerDOkumentuDoNrRef;
        public bool DodajNumerDOkumentuDoNrRef
        {
            get
            {
                return this._DodajNumerDOkumentuDoNrRef;
            }
            set
            {
                if (this._DodajNumerDOkumentuDoNrRef == value)
                {
                    return;
                }

                this._DodajNumerDOkumentuDoNrRef = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDOkumentuDoNrRef)));
            }
        }
        
        private bool _DodajNumerZrodlowyDoNrRef;
        public bool DodajNumerZrodlowyDoNrRef
        {
            get
            {
                return this._DodajNumerZrodlowyDoNrRef;
            }
            set
            {
                if (this._DodajNumerZrodlowyDoNrRef == value)
                {
                    return;
                }

                this._DodajNumerZrodlowyDoNrRef = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerZrodlowyDoNrRef)));
            }
        }

        private bool _DodajNumerKoncowyDoNrRef;
        public bool DodajNumerKoncowyDoNrRef
        {
            get
            {
                return this._DodajNumerKoncowyDoNrRef;
            }
            set
            {
                if (this._DodajNumerKoncowyDoNrRef == value)
                {
                    return;
                }

                this._DodajNumerKoncowyDoNrRef = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerKoncowyDoNrRef)));
            }
        }
        
        private bool _DodajNumerOryginaluDoNrRef;
        public bool DodajNumerOryginaluDoNrRef
        {
            get
            {
                return this._DodajNumerOryginaluDoNrRef;
            }
            set
            {
                if (this._DodajNumerOryginaluDoNrRef == value)
                {
                    return;
                }

                this._DodajNumerOryginaluDoNrRef = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerOryginaluDoNrRef)));
            }
        }
        
        /// <summary>
        /// WagaZDokumentu, WsatwiajDomyslnaWage and DomyslnaWaga sit side by side, but no code in
        /// this class ties them together. Both flags can be true at once, and DomyslnaWaga keeps
        /// its value whatever the flags say.
        /// </summary>
        private bool _WagaZDokumentu;
        public bool WagaZDokumentu
        {
            get
            {
                return this._WagaZDokumentu;
            }
            set
            {
                if (this._WagaZDokumentu == value)
                {
                    return;
                }

                this._WagaZDokumentu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WagaZDokumentu)));
            }
        }
        
        private bool _WsatwiajDomyslnaWage;
        public bool WsatwiajDomyslnaWage
        {
            get
            {
                return this._WsatwiajDomyslnaWage;
            }
            set
            {
                if (this._WsatwiajDomyslnaWage == value)
                {
                    return;
                }

                this._WsatwiajDomyslnaWage = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WsatwiajDomyslnaWage)));
            }
        }
        
        private decimal _DomyslnaWaga;
        public decimal DomyslnaWaga
        {
            get
            {
                return this._DomyslnaWaga;
            }
            set
            {
                // Decimal.Equals compares numeric value and ignores scale. Changing 1.0 to 1.00
                // therefore raises no event and leaves the stored 1.0 untouched, with its original
                // scale. Negative amounts are accepted, because no range check is made.
                if (Decimal.Equals(this._DomyslnaWaga, value) == true)
                {
                    return;
                }

                this._DomyslnaWaga = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaga)));
            }
        }
        
        private bool _UstawiajPobranieExpress;
        public bool UstawiajPobranieExpress
        {
            get
            {
                return this._UstawiajPobranieExpress;
            }
            set
            {
                if (this._UstawiajPobranieExpress == value)
                {
                    return;
                }

                this._UstawiajPobranieExpress = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajPobranieExpress)));
            }
        }


        /// <summary>
        /// This string is stored exactly as entered. The setter does no trimming or format check,
        /// so spaces and separators are kept as typed.
        /// </summary>
        private string _NumerRachunkuBankowego;
        public string NumerRachunkuBankowego
        {
            get
            {
                return this._NumerRachunkuBankowego;
            }
            set
            {
                if (String.Equals(this._NumerRachunkuBankowego, value) == true)
                {
                    return;
                }

                this._NumerRachunkuBankowego = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerRachunkuBankowego)));
            }
        }
        
        private bool _UbezpieczenieZWartosci;
        public bool UbezpieczenieZWartosci
        {
            get
            {
                return this._UbezpieczenieZWartosci;
            }
            set
            {
                if (this._UbezpieczenieZWartosci == value)
                {
                    return;
                }

                this._UbezpieczenieZWartosci = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieZWartosci)));
            }
        }
        
        private bool _WstawiajDomyslneUBezpieczenie;
        public bool WstawiajDomyslneUBezpieczenie
        {
            get
            {
                return this._WstawiajDomyslneUBezpieczenie;
            }
            set
            {
                if (this._WstawiajDomyslneUBezpieczenie == value)
                {
                    return;
                }

                this._WstawiajDomyslneUBezpieczenie = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajDomyslneUBezpieczenie)));
            }
        }
        
        /// <summary>
        /// This setter has the same value-only decimal comparison as DomyslnaWaga: 0 and 0.00 count
        /// as equal. It also accepts any amount, including zero and negatives.
        /// </summary>
        private decimal _DomyslnaKwotaUbezpieczenie;
        public decimal DomyslnaKwotaUbezpieczenie
        {
            get
            {
                return this._DomyslnaKwotaUbezpieczenie;
            }
            set
            {
                if (Decimal.Equals(this._DomyslnaKwotaUbezpieczenie, value) == true)
                {
                    return;
                }

                this._DomyslnaKwotaUbezpieczenie = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaKwotaUbezpieczenie)));
            }
        }

        /// <summary>
        /// From here down to ZaznaczAwizacjaUszkodzenia run nine independent Zaznacz… flags, each
        /// with the same unchanged-value guard. None of their setters touches another property.
        /// </summary>
        private bool _ZaznaczAdresPrywatnyB2C;
        public bool ZaznaczAdresPrywatnyB2C
        {
            get
            {
                return this._ZaznaczAdresPrywatnyB2C;
            }
            set
            {
                if (this._ZaznaczAdresPrywatnyB2C == value)
                {
                    return;
                }

                this._ZaznaczAdresPrywatnyB2C = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczAdresPrywatnyB2C)));
            }
        }

        private bool _ZaznaczAwizacjaSmsDostawy;
        public bool ZaznaczAwizacjaSmsDostawy
        {
            get
            {
                return this._ZaznaczAwizacjaSmsDostawy;
            }
            set
            {
                if (this._ZaznaczAwizacjaSmsDostawy == value)
                {
                    return;
                }

                this._ZaznaczAwizacjaSmsDostawy = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczAwizacjaSmsDostawy)));
            }
        }

        private bool _ZaznaczDostawaDo12;
        public bool ZaznaczDostawaDo12
        {
            get
            {
                return this._ZaznaczDostawaDo12;
            }
            set
            {
                if (this._ZaznaczDostawaDo12 == value)
                {
                    return;
                }

                this._ZaznaczDostawaDo12 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczDostawaDo12)));
            }
        }

        private bool _ZaznaczGwarantowanaDostawa;
        public bool ZaznaczGwarantowanaDostawa
        {
            get
            {
                return this._ZaznaczGwarantowanaDostawa;
            }
            set
            {
                if (this._ZaznaczGwarantowanaDostawa == value)
                {
                    return;
                }

                this._ZaznaczGwarantowanaDostawa = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczGwarantowanaDostawa)));
            }
        }

        private bool _ZaznaczPotwierdzenieDostawy;
        public bool ZaznaczPotwierdzenieDostawy
        {
            get
            {
                return this._ZaznaczPotwierdzenieDostawy;
            }
            set
            {
                if (this._ZaznaczPotwierdzenieDostawy == value)
                {
                    return;
                }

                this._ZaznaczPotwierdzenieDostawy = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczPotwierdzenieDostawy)));
            }
        }

        private bool _ZaznaczSkanPOD;
        public bool ZaznaczSkanPOD
        {
            get
            {
                return this._ZaznaczSkanPOD;
            }
            set
            {
                if (this._ZaznaczSkanPOD == value)
                {
                    return;
                }

                this._ZaznaczSkanPOD = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczSkanPOD)));
            }
        }

        private bool _ZaznaczAwizacjaOpoznienia;
        public bool ZaznaczAwizacjaOpoznienia
        {
            get
            {
                return this._ZaznaczAwizacjaOpoznienia;
            }
            set
            {
                if (this._ZaznaczAwizacjaOpoznienia == value)
                {
                    return;
                }

                this._ZaznaczAwizacjaOpoznienia = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczAwizacjaOpoznienia)));
            }
        }

        private bool _ZaznaczAwizacjaDostawyTelefon;
        public bool ZaznaczAwizacjaDostawyTelefon
        {
            get
            {
                return this._ZaznaczAwizacjaDostawyTelefon;
            }
            set
            {
                if (this._ZaznaczAwizacjaDostawyTelefon == value)
                {
                    return;
                }

                this._ZaznaczAwizacjaDostawyTelefon = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczAwizacjaDostawyTelefon)));
            }
        }

        private bool _ZaznaczAwizacjaUszkodzenia;
        public bool ZaznaczAwizacjaUszkodzenia
        {
            get
            {
                return this._ZaznaczAwizacjaUszkodzenia;
            }
            set
            {
                if (this._ZaznaczAwizacjaUszkodzenia == value)
                {
                    return;
                }

                this._ZaznaczAwizacjaUszkodzenia = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczAwizacjaUszkodzenia)));
            }
        }

        /// <summary>
        /// ZaznaczajNiestandard is the last setting property and follows the same guarded bool
        /// pattern. Its event carries the name produced by nameof, so renaming the property keeps
        /// the binding name in step.
        /// </summary>
        private bool _ZaznaczajNiestandard;
        public bool ZaznaczajNiestandard
        {
            get
            {
                return this._ZaznaczajNiestandard;
            }
            set
            {
                if (this._ZaznaczajNiestandard == value)
                {
                    return;
                }

                this._ZaznaczajNiestandard = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajNiestandard)));
            }
        }

        /// <summary>
        /// Writes the current object under NAZWA_PLIKU. Outcomes such as failures or an existing
        /// file are left to Serializacja. Since no setter calls this method, a caller must invoke
        /// it after edits for them to persist.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject<SubiektNexoDoGeisCargoUstawienia>(this, NAZWA_PLIKU, ModelSTD.COMMON.ENUMS.MiejsceZapisu.TylkoMojeDokumentyUzytkownika);
        }

        /// <summary>
        /// If deserialization returns null, a new default instance is returned instead, so callers
        /// always get an object. Errors that Serializacja raises rather than turning into null are
        /// not caught here.
        /// </summary>
        public static SubiektNexoDoGeisCargoUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<SubiektNexoDoGeisCargoUstawienia>(NAZWA_PLIKU, ModelSTD.COMMON.ENUMS.MiejsceZapisu.TylkoMojeDokumentyUzytkownika) ?? new SubiektNexoDoGeisCargoUstawienia();
        }

        /// <summary>
        /// [NonSerialized] keeps the subscriber list out of formatter-based serialization, so
        /// handlers such as views are not pulled into the saved object graph. It also means a
        /// deserialized instance starts with no subscribers.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _PropertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Adding a handler is a lock-free compare-and-swap loop. The loop combines the new
            // handler with the list it last read, and CompareExchange installs the result only if
            // the field still holds that same list. If another thread changed the field in
            // between, CompareExchange returns the newer list, which differs from assumed, and the
            // loop retries with it. No concurrent add is lost this way.
            add          { PropertyChangedEventHandler handler = this._PropertyChanged; PropertyChangedEventHandler assumed; do { assumed = handler; PropertyChangedEventHandler newEvent = (PropertyChangedEventHandler)Delegate.Combine(assumed, value); handler = System.Threading.Interlocked.CompareExchange(ref this._PropertyChanged, newEvent, assumed); } while (assumed != handler); }
            // Removal uses the same retry loop with Delegate.Remove. Removing a handler that was
            // never added leaves the list as it was, and removing the last one sets the field to
            // null.
            remove { PropertyChangedEventHandler handler = this._PropertyChanged; PropertyChangedEventHandler assumed; do { assumed = handler; PropertyChangedEventHandler newEvent = (PropertyChangedEventHandler)Delegate.Remove(assumed, value); handler = System.Threading.Interlocked.CompareExchange(ref this._PropertyChanged, newEvent, assumed); } while (assumed != handler); }
        }
        
        /// <summary>
        /// This protected method lets derived classes raise the event too. Because the field is
        /// already updated, an exception thrown by a handler reaches the setter's caller with the
        /// new value in place.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)            
        { 
            // The handler list is copied to a local first, so a concurrent removal that nulls the
            // field between the null check and the call cannot cause a NullReferenceException. The
            // copied list is invoked even if it changes meanwhile.
            PropertyChangedEventHandler handler = this._PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
