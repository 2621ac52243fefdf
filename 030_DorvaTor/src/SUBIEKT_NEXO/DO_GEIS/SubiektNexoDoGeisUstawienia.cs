/*
 * Holds a flat set of text, yes/no and decimal settings, each kept in a private field behind a
 * property whose setter stores the value and raises PropertyChanged only when the value really
 * differs. The whole object is persisted as one unit: Zapisz writes every field to the file named
 * by NAZWA_PLIKU under the Ustawienia storage location, and the static Odczytaj reads it back. If
 * that read returns null, Odczytaj hands out a fresh instance with default field values instead.
 * The usual order is Odczytaj to get an instance, subscribe to PropertyChanged, edit properties,
 * then Zapisz to keep the edits.
 */
using DorvaTor.Model.COMON;
using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_NEXO.DO_GEIS
{
    /// <summary>
    /// Serializable lets formatters that honour the attribute write every instance field; the
    /// event's delegate field is opted out further down so that subscribers are not written with
    /// the settings.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoGeisUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Zapisz and Odczytaj both use this one name, so renaming it makes Odczytaj miss settings
        /// saved earlier and fall back to a new instance with empty defaults.
        /// </summary>
        private const String NAZWA_PLIKU = "subiekt_nexo_geis_ustawienia.xml";

        /// <summary>
        /// Each property setter follows the same pattern: compare with the stored field, return
        /// early if equal, otherwise store and call Notify. The early return keeps listeners from
        /// refreshing on no-op assignments.
        /// </summary>
        public String DomyslneUwagiDlaOdbiorcy
        {
            get => _DomyslneUwagiDlaOdbiorcy;
            set
            {
                // The static String.Equals accepts nulls on either side, so null to null counts as
                // no change and raises nothing, while null to "" counts as a change. The
                // comparison is ordinal, so "abc" to "ABC" is a change and raises the event.
                if (String.Equals(_DomyslneUwagiDlaOdbiorcy, value, StringComparison.Ordinal))
                    return;

                _DomyslneUwagiDlaOdbiorcy = value;
                // Notify receives the event-args object that ArgumentyZmian exposes for this
                // property; if that object carried another property's name, listeners would react
                // to the wrong property.
                Notify(ArgumentyZmian.DomyslneUwagiDlaOdbiorcy);
            }
        }
        
        public String DomyslneUwagiDlaKierowcy
        {
            get => _DomyslneUwagiDlaKierowcy;
            set
            {
                if (String.Equals(_DomyslneUwagiDlaKierowcy, value, StringComparison.Ordinal))
                    return;

                _DomyslneUwagiDlaKierowcy = value;
                Notify(ArgumentyZmian.DomyslneUwagiDlaKierowcy);
            }
        }
        
        /// <summary>
        /// Uses the same ordinal rule as the other text settings, so a value differing only by case
        /// or surrounding spaces is stored and announced as a new value.
        /// </summary>
        public String DomyslnaWaluta
        {
            get => _DomyslnaWaluta;
            set
            {
                if (String.Equals(_DomyslnaWaluta, value, StringComparison.Ordinal))
                    return;

                _DomyslnaWaluta = value;
                Notify(ArgumentyZmian.DomyslnaWaluta);
            }
        }

        public String DomyslnyKodKraju
        {
            get => _DomyslnyKodKraju;
            set
            {
                if (String.Equals(_DomyslnyKodKraju, value, StringComparison.Ordinal))
                    return;

                _DomyslnyKodKraju = value;
                Notify(ArgumentyZmian.DomyslnyKodKraju);
            }
        }

        /// <summary>
        /// Boolean settings compare with == directly; assigning the current value, for example true
        /// over true, raises no event.
        /// </summary>
        public Boolean DodajNumerDOkumentuDoNrZew
        {
            get => _DodajNumerDOkumentuDoNrZew;
            set
            {
                if (_DodajNumerDOkumentuDoNrZew == value)
                    return;

                _DodajNumerDOkumentuDoNrZew = value;
                Notify(ArgumentyZmian.DodajNumerDOkumentuDoNrZew);
            }
        }

        public Boolean DodajNumerZrodlowyDoNrZew
        {
            get => _DodajNumerZrodlowyDoNrZew;
            set
            {
                if (_DodajNumerZrodlowyDoNrZew == value)
                    return;

                _DodajNumerZrodlowyDoNrZew = value;
                Notify(ArgumentyZmian.DodajNumerZrodlowyDoNrZew);
            }
        }

        public Boolean DodajNumerKoncowyDoNrZew
        {
            get => _DodajNumerKoncowyDoNrZew;
            set
            {
                if (_DodajNumerKoncowyDoNrZew == value)
                    return;

                _DodajNumerKoncowyDoNrZew = value;
                Notify(ArgumentyZmian.DodajNumerKoncowyDoNrZew);
            }
        }

        public Boolean DodajNumerOryginaluDoNrZew
        {
            get => _DodajNumerOryginaluDoNrZew;
            set
            {
                if (_DodajNumerOryginaluDoNrZew == value)
                    return;

                _DodajNumerOryginaluDoNrZew = value;
                Notify(ArgumentyZmian.DodajNumerOryginaluDoNrZew);
            }
        }

        /// <summary>
        /// This group of four flags mirrors the four flags above, one group ending NrZew and one
        /// ending NrRef; each flag is independent and nothing here stops several from being true at
        /// once.
        /// </summary>
        public Boolean DodajNumerDOkumentuDoNrRef
        {
            get => _DodajNumerDOkumentuDoNrRef;
            set
            {
                if (_DodajNumerDOkumentuDoNrRef == value)
                    return;

                _DodajNumerDOkumentuDoNrRef = value;
                Notify(ArgumentyZmian.DodajNumerDOkumentuDoNrRef);
            }
        }

        public Boolean DodajNumerZrodlowyDoNrRef
        {
            get => _DodajNumerZrodlowyDoNrRef;
            set
            {
                if (_DodajNumerZrodlowyDoNrRef == value)
                    return;

                _DodajNumerZrodlowyDoNrRef = value;
                Notify(ArgumentyZmian.DodajNumerZrodlowyDoNrRef);
            }
        }

        public Boolean DodajNumerKoncowyDoNrRef
        {
            get => _DodajNumerKoncowyDoNrRef;
            set
            {
                if (_DodajNumerKoncowyDoNrRef == value)
                    return;

                _DodajNumerKoncowyDoNrRef = value;
                Notify(ArgumentyZmian.DodajNumerKoncowyDoNrRef);
            }
        }

        public Boolean DodajNumerOryginaluDoNrRef
        {
            get => _DodajNumerOryginaluDoNrRef;
            set
            {
                if (_DodajNumerOryginaluDoNrRef == value)
                    return;

                _DodajNumerOryginaluDoNrRef = value;
                Notify(ArgumentyZmian.DodajNumerOryginaluDoNrRef);
            }
        }

        /// <summary>
        /// WagaZDokumentu, WsatwiajDomyslnaWage and DomyslnaWaga are separate values; the setters
        /// keep no rule between them, so both flags may be true together.
        /// </summary>
        public Boolean WagaZDokumentu
        {
            get => _WagaZDokumentu;
            set
            {
                if (_WagaZDokumentu == value)
                    return;

                _WagaZDokumentu = value;
                Notify(ArgumentyZmian.WagaZDokumentu);
            }
        }

        public Boolean WsatwiajDomyslnaWage
        {
            get => _WsatwiajDomyslnaWage;
            set
            {
                if (_WsatwiajDomyslnaWage == value)
                    return;

                _WsatwiajDomyslnaWage = value;
                Notify(ArgumentyZmian.WsatwiajDomyslnaWage);
            }
        }

        /// <summary>
        /// Decimal.Equals compares numeric value and ignores scale, so setting 2.50m over a stored
        /// 2.5m returns early. The field keeps 2.5m and no event is raised.
        /// </summary>
        public Decimal DomyslnaWaga
        {
            get => _DomyslnaWaga;
            set
            {
                if (Decimal.Equals(_DomyslnaWaga, value))
                    return;

                _DomyslnaWaga = value;
                Notify(ArgumentyZmian.DomyslnaWaga);
            }
        }

        public Boolean UstawiajPobranieExpress
        {
            get => _UstawiajPobranieExpress;
            set
            {
                if (_UstawiajPobranieExpress == value)
                    return;

                _UstawiajPobranieExpress = value;
                Notify(ArgumentyZmian.UstawiajPobranieExpress);
            }
        }


        /// <summary>
        /// The number is kept as plain text and compared ordinally; no format check happens here,
        /// so "12 34" and "1234" are different values.
        /// </summary>
        public String NumerRachunkuBankowego
        {
            get => _NumerRachunkuBankowego;
            set
            {
                if (String.Equals(_NumerRachunkuBankowego, value, StringComparison.Ordinal))
                    return;

                _NumerRachunkuBankowego = value;
                Notify(ArgumentyZmian.NumerRachunkuBankowego);
            }
        }

        public Boolean UbezpieczenieZWartosci
        {
            get => _UbezpieczenieZWartosci;
            set
            {
                if (_UbezpieczenieZWartosci == value)
                    return;

                _UbezpieczenieZWartosci = value;
                Notify(ArgumentyZmian.UbezpieczenieZWartosci);
            }
        }

        /// <summary>
        /// This flag and the DomyslnaKwotaUbezpieczenie amount below are stored independently; the
        /// setters check no link between them.
        /// </summary>
        public Boolean WstawiajDomyslneUBezpieczenie
        {
            get => _WstawiajDomyslneUBezpieczenie;
            set
            {
                if (_WstawiajDomyslneUBezpieczenie == value)
                    return;

                _WstawiajDomyslneUBezpieczenie = value;
                Notify(ArgumentyZmian.WstawiajDomyslneUBezpieczenie);
            }
        }

        /// <summary>
        /// Same scale rule as DomyslnaWaga: 100m and 100.00m compare equal, so the second
        /// assignment is ignored. Any decimal value, including negative ones, is accepted.
        /// </summary>
        public Decimal DomyslnaKwotaUbezpieczenie
        {
            get => _DomyslnaKwotaUbezpieczenie;
            set
            {
                if (Decimal.Equals(_DomyslnaKwotaUbezpieczenie, value))
                    return;

                _DomyslnaKwotaUbezpieczenie = value;
                Notify(ArgumentyZmian.DomyslnaKwotaUbezpieczenie);
            }
        }

        /// <summary>
        /// The Zaznacz flags that follow are plain independent booleans with the same change check;
        /// none of them clears or sets another.
        /// </summary>
        public Boolean ZaznaczAdresPrywatnyB2C
        {
            get => _ZaznaczAdresPrywatnyB2C;
            set
            {
                if (_ZaznaczAdresPrywatnyB2C == value)
                    return;

                _ZaznaczAdresPrywatnyB2C = value;
                Notify(ArgumentyZmian.ZaznaczAdresPrywatnyB2C);
            }
        }

        public Boolean ZaznaczAwizacjaSmsDostawy
        {
            get => _ZaznaczAwizacjaSmsDostawy;
            set
            {
                if (_ZaznaczAwizacjaSmsDostawy == value)
                    return;

                _ZaznaczAwizacjaSmsDostawy = value;
                Notify(ArgumentyZmian.ZaznaczAwizacjaSmsDostawy);
            }
        }

        public Boolean ZaznaczDostawaDo12
        {
            get => _ZaznaczDostawaDo12;
            set
            {
                if (_ZaznaczDostawaDo12 == value)
                    return;

                _ZaznaczDostawaDo12 = value;
                Notify(ArgumentyZmian.ZaznaczDostawaDo12);
            }
        }

        public Boolean ZaznaczGwarantowanaDostawa
        {
            get => _ZaznaczGwarantowanaDostawa;
            set
            {
                if (_ZaznaczGwarantowanaDostawa == value)
                    return;

                _ZaznaczGwarantowanaDostawa = value;
                Notify(ArgumentyZmian.ZaznaczGwarantowanaDostawa);
            }
        }

        public Boolean ZaznaczPotwierdzenieDostawy
        {
            get => _ZaznaczPotwierdzenieDostawy;
            set
            {
                if (_ZaznaczPotwierdzenieDostawy == value)
                    return;

                _ZaznaczPotwierdzenieDostawy = value;
                Notify(ArgumentyZmian.ZaznaczPotwierdzenieDostawy);
            }
        }

        public Boolean ZaznaczSkanPOD
        {
            get => _ZaznaczSkanPOD;
            set
            {
                if (_ZaznaczSkanPOD == value)
                    return;

                _ZaznaczSkanPOD = value;
                Notify(ArgumentyZmian.ZaznaczSkanPOD);
            }
        }

        public Boolean ZaznaczAwizacjaOpoznienia
        {
            get => _ZaznaczAwizacjaOpoznienia;
            set
            {
                if (_ZaznaczAwizacjaOpoznienia == value)
                    return;

                _ZaznaczAwizacjaOpoznienia = value;
                Notify(ArgumentyZmian.ZaznaczAwizacjaOpoznienia);
            }
        }

        public Boolean ZaznaczAwizacjaDostawyTelefon
        {
            get => _ZaznaczAwizacjaDostawyTelefon;
            set
            {
                if (_ZaznaczAwizacjaDostawyTelefon == value)
                    return;

                _ZaznaczAwizacjaDostawyTelefon = value;
                Notify(ArgumentyZmian.ZaznaczAwizacjaDostawyTelefon);
            }
        }

        public Boolean ZaznaczAwizacjaUszkodzenia
        {
            get => _ZaznaczAwizacjaUszkodzenia;
            set
            {
                if (_ZaznaczAwizacjaUszkodzenia == value)
                    return;

                _ZaznaczAwizacjaUszkodzenia = value;
                Notify(ArgumentyZmian.ZaznaczAwizacjaUszkodzenia);
            }
        }
        
        /// <summary>
        /// Last of the flags; adding a new setting means adding a property, its backing field, a
        /// matching ArgumentyZmian entry and nothing in Zapisz or Odczytaj, since those handle the
        /// whole object.
        /// </summary>
        public Boolean ZaznaczajNiestandard
        {
            get => _ZaznaczajNiestandard;
            set
            {
                if (_ZaznaczajNiestandard == value)
                    return;

                _ZaznaczajNiestandard = value;
                Notify(ArgumentyZmian.ZaznaczajNiestandard);
            }
        }




        #region "załadowane wartości"
        
        /// <summary>
        /// These fields are the values that Zapisz writes and Odczytaj restores. In a fresh
        /// instance, such as the Odczytaj fallback, the strings are null, the booleans false and
        /// the decimals 0.
        /// </summary>
        private String _DomyslneUwagiDlaOdbiorcy;
        private String _DomyslneUwagiDlaKierowcy;
        private String _DomyslnaWaluta;
        private String _DomyslnyKodKraju;
        private Boolean _DodajNumerDOkumentuDoNrZew;
        private Boolean _DodajNumerZrodlowyDoNrZew;
        private Boolean _DodajNumerKoncowyDoNrZew;
        private Boolean _DodajNumerOryginaluDoNrZew;
        private Boolean _DodajNumerDOkumentuDoNrRef;
        private Boolean _DodajNumerZrodlowyDoNrRef;
        private Boolean _DodajNumerKoncowyDoNrRef;
        private Boolean _DodajNumerOryginaluDoNrRef;
        private Boolean _WagaZDokumentu;
        private Boolean _WsatwiajDomyslnaWage;
        private Decimal _DomyslnaWaga;
        private Boolean _UstawiajPobranieExpress;
        private String _NumerRachunkuBankowego;
        private Boolean _UbezpieczenieZWartosci;
        private Boolean _WstawiajDomyslneUBezpieczenie;
        private Decimal _DomyslnaKwotaUbezpieczenie;
        private Boolean _ZaznaczAdresPrywatnyB2C;
        private Boolean _ZaznaczAwizacjaSmsDostawy;
        private Boolean _ZaznaczDostawaDo12;
        private Boolean _ZaznaczGwarantowanaDostawa;
        private Boolean _ZaznaczPotwierdzenieDostawy;
        private Boolean _ZaznaczSkanPOD;
        private Boolean _ZaznaczAwizacjaOpoznienia;
        private Boolean _ZaznaczAwizacjaDostawyTelefon;
        private Boolean _ZaznaczAwizacjaUszkodzenia;
        private Boolean _ZaznaczajNiestandard;


        #endregion

        /// <summary>
        /// Passes this whole instance, so every backing field is written at once; nothing is
        /// written until this is called, and property changes alone never reach the file.
        /// </summary>
        public void Zapisz()
        {
            Model.COMON.Serializacja.SerializeObject(this,NAZWA_PLIKU, ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia);
                
        }

        /// <summary>
        /// Static, so it can build an instance before any exists. The ?? operator turns a null
        /// result from DeSerializeObject into a new object with default field values, so callers
        /// get an instance back whenever DeSerializeObject returns rather than throwing.
        /// </summary>
        public static SubiektNexoDoGeisUstawienia Odczytaj()
        {
            return Model.COMON.Serializacja.DeSerializeObject<SubiektNexoDoGeisUstawienia>(NAZWA_PLIKU, ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia) ??
                new SubiektNexoDoGeisUstawienia();
        }

        /// <summary>
        /// The field: target puts NonSerialized on the event's hidden delegate field rather than on
        /// the event, so handlers attached by listeners are left out when the settings are
        /// serialized. After Odczytaj the new object has no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;    //implementacja interfejsu
        /// <summary>
        /// Shared by all setters. It runs only after the new value is already stored, so a handler
        /// reading the property sees the updated value.
        /// </summary>
        protected void Notify(PropertyChangedEventArgs eventArgs)
        {
            // With no subscribers the event is null and the call does nothing, so setting
            // properties on an instance nobody listens to is allowed.
            if (PropertyChanged != null)
            {
                // Handlers run synchronously on the caller's thread, and the setter that changed
                // the value returns only after every handler has returned.
                PropertyChanged.Invoke(this, eventArgs);
            }
        }

    }
}
