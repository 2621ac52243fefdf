/*
 * Stores the Geis Cargo options kept in the file named by NAZWA_PLIKU: decimal package dimensions,
 * default weight and insurance amount, currency and country code, notes for driver and recipient,
 * a handling-unit code, a bank account number, a parcel description and many on/off service flags.
 * Each setter stores its field and raises PropertyChanged only when the value differs. Odczytaj
 * loads the saved copy or falls back to a default object, and Zapisz writes the current values
 * back. WfMagDoGeisCargoUstawieniaViewModel calls Odczytaj in its constructor and Zapisz from
 * PrzedZapisem, so edits live only in memory until that save.
 */
namespace DorvaTor.WFMAG.DO_GEIS
{
    using System;
    using System.ComponentModel;
    using DorvaTor.Model.COMON;
    using DorvaTor.ModelSTD.COMMON.ENUMS;

    /// <summary>
    /// Settings of WfMagDoGeisCargoUstawienia, kept in their own file.
    /// </summary>
    [Serializable]
    public class WfMagDoGeisCargoUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Private const shared by Zapisz and Odczytaj, so both always target the same file;
        /// renaming it points both methods at a different file than any written under the old name.
        /// </summary>
        private const string NAZWA_PLIKU = "wf_mag_do_geis_cargo_ustawienia.xml";

        /// <summary>
        /// Five decimals, seven strings and eighteen flags; before any set they hold 0m, null and
        /// false, which is also what the Odczytaj fallback object carries.
        /// </summary>
        private decimal _dlugosc;
        private bool _dodajNumerDokumentuDoNrRef;
        private bool _dodajNumerDokumentuDoNrZew;
        private decimal _domyslnaKwotaUbezpieczenie;
        private decimal _domyslnaWaga;
        private string _domyslnaWaluta;
        private string _domyslneUwagiDlaKierowcy;
        private string _domyslneUwagiDlaOdbiorcy;
        private string _domyslnyKodKraju;
        private string _kodJednostkiManipulacyjnej;
        private string _numerRachunkuBankowego;
        private string _opisPaczki;
        private decimal _szerokosc;
        private bool _ubezpieczenieZWartosci;
        private bool _ustawiajPobranieExpress;
        private bool _wagaZDokumentu;
        private bool _wsatwiajDomyslnaWage;
        private bool _wstawiajDomyslneUBezpieczenie;
        private decimal _wysokosc;
        private bool _zaznaczAdresPrywatnyB2C;
        private bool _zaznaczAwizacjaDostawyTelefon;
        private bool _zaznaczAwizacjaOpoznienia;
        private bool _zaznaczAwizacjaSmsDostawy;
        private bool _zaznaczAwizacjaUszkodzenia;
        private bool _zaznaczDostawaDo12;
        private bool _zaznaczGwarantowanaDostawa;
        private bool _zaznaczPotwierdzenieDostawy;
        private bool _zaznaczSkanPOD;
        private bool _zaznaczajNiestandard;
        private bool _zaznaczajVdl;

        /// <summary>
        /// Decimal rather than int, unlike the DPD dimensions, so a length such as 12.5 is kept
        /// exactly; the setter accepts any value, zero and negatives included.
        /// </summary>
        public decimal Dlugosc
        {
            get { return _dlugosc; }
            set
            {
                // Decimal equality ignores trailing zeros: with 12.5 stored, assigning 12.50
                // returns early, keeps 12.5 and raises no event.
                if (Equals(_dlugosc, value)) return;
                _dlugosc = value;
                OnPropertyChanged(nameof(Dlugosc));
            }
        }

        /// <summary>
        /// This flag and DodajNumerDokumentuDoNrZew are independent; both may be true at once, and
        /// neither setter clears the other.
        /// </summary>
        public bool DodajNumerDokumentuDoNrRef
        {
            get { return _dodajNumerDokumentuDoNrRef; }
            set
            {
                if (Equals(_dodajNumerDokumentuDoNrRef, value)) return;
                _dodajNumerDokumentuDoNrRef = value;
                OnPropertyChanged(nameof(DodajNumerDokumentuDoNrRef));
            }
        }

        public bool DodajNumerDokumentuDoNrZew
        {
            get { return _dodajNumerDokumentuDoNrZew; }
            set
            {
                if (Equals(_dodajNumerDokumentuDoNrZew, value)) return;
                _dodajNumerDokumentuDoNrZew = value;
                OnPropertyChanged(nameof(DodajNumerDokumentuDoNrZew));
            }
        }

        /// <summary>
        /// Stored apart from WstawiajDomyslneUBezpieczenie and UbezpieczenieZWartosci; no setter
        /// changes the amount when those flags change, so the last amount survives a flag being
        /// turned off.
        /// </summary>
        public decimal DomyslnaKwotaUbezpieczenie
        {
            get { return _domyslnaKwotaUbezpieczenie; }
            set
            {
                if (Equals(_domyslnaKwotaUbezpieczenie, value)) return;
                _domyslnaKwotaUbezpieczenie = value;
                OnPropertyChanged(nameof(DomyslnaKwotaUbezpieczenie));
            }
        }

        public decimal DomyslnaWaga
        {
            get { return _domyslnaWaga; }
            set
            {
                if (Equals(_domyslnaWaga, value)) return;
                _domyslnaWaga = value;
                OnPropertyChanged(nameof(DomyslnaWaga));
            }
        }

        public string DomyslnaWaluta
        {
            get { return _domyslnaWaluta; }
            set
            {
                // Strings compare by content, so "PLN" replacing an equal "PLN" raises nothing;
                // changing null to any text, or text back to null, notifies.
                if (Equals(_domyslnaWaluta, value)) return;
                _domyslnaWaluta = value;
                OnPropertyChanged(nameof(DomyslnaWaluta));
            }
        }

        public string DomyslneUwagiDlaKierowcy
        {
            get { return _domyslneUwagiDlaKierowcy; }
            set
            {
                if (Equals(_domyslneUwagiDlaKierowcy, value)) return;
                _domyslneUwagiDlaKierowcy = value;
                OnPropertyChanged(nameof(DomyslneUwagiDlaKierowcy));
            }
        }

        public string DomyslneUwagiDlaOdbiorcy
        {
            get { return _domyslneUwagiDlaOdbiorcy; }
            set
            {
                if (Equals(_domyslneUwagiDlaOdbiorcy, value)) return;
                _domyslneUwagiDlaOdbiorcy = value;
                OnPropertyChanged(nameof(DomyslneUwagiDlaOdbiorcy));
            }
        }

        public string DomyslnyKodKraju
        {
            get { return _domyslnyKodKraju; }
            set
            {
                if (Equals(_domyslnyKodKraju, value)) return;
                _domyslnyKodKraju = value;
                OnPropertyChanged(nameof(DomyslnyKodKraju));
            }
        }

        /// <summary>
        /// The view model offers the segregation list names in DostepneKodyJednostek, but this
        /// setter accepts any string, so a saved code missing from that list is still kept and
        /// raised as a change only when it differs.
        /// </summary>
        public string KodJednostkiManipulacyjnej
        {
            get { return _kodJednostkiManipulacyjnej; }
            set
            {
                if (Equals(_kodJednostkiManipulacyjnej, value)) return;
                _kodJednostkiManipulacyjnej = value;
                OnPropertyChanged(nameof(KodJednostkiManipulacyjnej));
            }
        }

        /// <summary>
        /// The setter applies no format check, so the account number is stored exactly as typed,
        /// spaces included.
        /// </summary>
        public string NumerRachunkuBankowego
        {
            get { return _numerRachunkuBankowego; }
            set
            {
                if (Equals(_numerRachunkuBankowego, value)) return;
                _numerRachunkuBankowego = value;
                OnPropertyChanged(nameof(NumerRachunkuBankowego));
            }
        }

        public string OpisPaczki
        {
            get { return _opisPaczki; }
            set
            {
                if (Equals(_opisPaczki, value)) return;
                _opisPaczki = value;
                OnPropertyChanged(nameof(OpisPaczki));
            }
        }

        public decimal Szerokosc
        {
            get { return _szerokosc; }
            set
            {
                if (Equals(_szerokosc, value)) return;
                _szerokosc = value;
                OnPropertyChanged(nameof(Szerokosc));
            }
        }

        public bool UbezpieczenieZWartosci
        {
            get { return _ubezpieczenieZWartosci; }
            set
            {
                if (Equals(_ubezpieczenieZWartosci, value)) return;
                _ubezpieczenieZWartosci = value;
                OnPropertyChanged(nameof(UbezpieczenieZWartosci));
            }
        }

        public bool UstawiajPobranieExpress
        {
            get { return _ustawiajPobranieExpress; }
            set
            {
                if (Equals(_ustawiajPobranieExpress, value)) return;
                _ustawiajPobranieExpress = value;
                OnPropertyChanged(nameof(UstawiajPobranieExpress));
            }
        }

        public bool WagaZDokumentu
        {
            get { return _wagaZDokumentu; }
            set
            {
                if (Equals(_wagaZDokumentu, value)) return;
                _wagaZDokumentu = value;
                OnPropertyChanged(nameof(WagaZDokumentu));
            }
        }

        /// <summary>
        /// WsatwiajDomyslnaWage and WagaZDokumentu are separate flags; nothing here makes them
        /// exclusive, so both can be true at the same time.
        /// </summary>
        public bool WsatwiajDomyslnaWage
        {
            get { return _wsatwiajDomyslnaWage; }
            set
            {
                if (Equals(_wsatwiajDomyslnaWage, value)) return;
                _wsatwiajDomyslnaWage = value;
                OnPropertyChanged(nameof(WsatwiajDomyslnaWage));
            }
        }

        public bool WstawiajDomyslneUBezpieczenie
        {
            get { return _wstawiajDomyslneUBezpieczenie; }
            set
            {
                if (Equals(_wstawiajDomyslneUBezpieczenie, value)) return;
                _wstawiajDomyslneUBezpieczenie = value;
                OnPropertyChanged(nameof(WstawiajDomyslneUBezpieczenie));
            }
        }

        public decimal Wysokosc
        {
            get { return _wysokosc; }
            set
            {
                if (Equals(_wysokosc, value)) return;
                _wysokosc = value;
                OnPropertyChanged(nameof(Wysokosc));
            }
        }

        public bool ZaznaczAdresPrywatnyB2C
        {
            get { return _zaznaczAdresPrywatnyB2C; }
            set
            {
                if (Equals(_zaznaczAdresPrywatnyB2C, value)) return;
                _zaznaczAdresPrywatnyB2C = value;
                OnPropertyChanged(nameof(ZaznaczAdresPrywatnyB2C));
            }
        }

        public bool ZaznaczAwizacjaDostawyTelefon
        {
            get { return _zaznaczAwizacjaDostawyTelefon; }
            set
            {
                if (Equals(_zaznaczAwizacjaDostawyTelefon, value)) return;
                _zaznaczAwizacjaDostawyTelefon = value;
                OnPropertyChanged(nameof(ZaznaczAwizacjaDostawyTelefon));
            }
        }

        public bool ZaznaczAwizacjaOpoznienia
        {
            get { return _zaznaczAwizacjaOpoznienia; }
            set
            {
                if (Equals(_zaznaczAwizacjaOpoznienia, value)) return;
                _zaznaczAwizacjaOpoznienia = value;
                OnPropertyChanged(nameof(ZaznaczAwizacjaOpoznienia));
            }
        }

        public bool ZaznaczAwizacjaSmsDostawy
        {
            get { return _zaznaczAwizacjaSmsDostawy; }
            set
            {
                if (Equals(_zaznaczAwizacjaSmsDostawy, value)) return;
                _zaznaczAwizacjaSmsDostawy = value;
                OnPropertyChanged(nameof(ZaznaczAwizacjaSmsDostawy));
            }
        }

        public bool ZaznaczAwizacjaUszkodzenia
        {
            get { return _zaznaczAwizacjaUszkodzenia; }
            set
            {
                if (Equals(_zaznaczAwizacjaUszkodzenia, value)) return;
                _zaznaczAwizacjaUszkodzenia = value;
                OnPropertyChanged(nameof(ZaznaczAwizacjaUszkodzenia));
            }
        }

        /// <summary>
        /// Like the other Zaznacz flags, this one is set on its own; ZaznaczDostawaDo12 and
        /// ZaznaczGwarantowanaDostawa can both be true.
        /// </summary>
        public bool ZaznaczDostawaDo12
        {
            get { return _zaznaczDostawaDo12; }
            set
            {
                if (Equals(_zaznaczDostawaDo12, value)) return;
                _zaznaczDostawaDo12 = value;
                OnPropertyChanged(nameof(ZaznaczDostawaDo12));
            }
        }

        public bool ZaznaczGwarantowanaDostawa
        {
            get { return _zaznaczGwarantowanaDostawa; }
            set
            {
                if (Equals(_zaznaczGwarantowanaDostawa, value)) return;
                _zaznaczGwarantowanaDostawa = value;
                OnPropertyChanged(nameof(ZaznaczGwarantowanaDostawa));
            }
        }

        public bool ZaznaczPotwierdzenieDostawy
        {
            get { return _zaznaczPotwierdzenieDostawy; }
            set
            {
                if (Equals(_zaznaczPotwierdzenieDostawy, value)) return;
                _zaznaczPotwierdzenieDostawy = value;
                OnPropertyChanged(nameof(ZaznaczPotwierdzenieDostawy));
            }
        }

        public bool ZaznaczSkanPOD
        {
            get { return _zaznaczSkanPOD; }
            set
            {
                if (Equals(_zaznaczSkanPOD, value)) return;
                _zaznaczSkanPOD = value;
                OnPropertyChanged(nameof(ZaznaczSkanPOD));
            }
        }

        public bool ZaznaczajNiestandard
        {
            get { return _zaznaczajNiestandard; }
            set
            {
                if (Equals(_zaznaczajNiestandard, value)) return;
                _zaznaczajNiestandard = value;
                OnPropertyChanged(nameof(ZaznaczajNiestandard));
            }
        }

        public bool ZaznaczajVdl
        {
            get { return _zaznaczajVdl; }
            set
            {
                if (Equals(_zaznaczajVdl, value)) return;
                _zaznaczajVdl = value;
                OnPropertyChanged(nameof(ZaznaczajVdl));
            }
        }

        /// <summary>
        /// Writes the whole object, every property at once, under NAZWA_PLIKU in the
        /// MiejsceZapisu.Ustawienia location; setters only notify, so without this call no edit
        /// reaches the file.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// The ?? fallback turns a null result of DeSerializeObject into a new object with all
        /// defaults, so callers such as the view model's constructor get a non-null instance to
        /// bind to.
        /// </summary>
        public static WfMagDoGeisCargoUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<WfMagDoGeisCargoUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new WfMagDoGeisCargoUstawienia();
        }

        /// <summary>
        /// The field: target puts NonSerialized on the delegate field behind the event, so runtime
        /// serialization skips any subscribers, such as a bound view, instead of trying to write
        /// them.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call makes this a no-op when nothing has subscribed, as right after
        /// Odczytaj returns a new or deserialized object.
        /// </summary>
        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
