/*
 * Holds a serializable set of DPD options: default package dimensions, weight, insurance amount
 * and recipient country code, a fixed description, an OdbiorWlasny choice and on/off flags. Every
 * property follows one pattern: a private backing field, a setter that returns early when the new
 * value equals the stored one, and a PropertyChanged notification otherwise, so bound controls
 * refresh only on real changes. The class does not read or write any file itself; it only reports
 * its file name through GetNazwaPliku, for code that works with it as an
 * IUstawienieZapisywalneDoPliku.
 */
namespace DorvaTor.WFMAG.DO_DPD
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Settings of WfMagDoDpdUstawienia, kept in their own file.
    /// </summary>
    [Serializable]
    public class WfMagDoDpdUstawienia : INotifyPropertyChanged, global::DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// Unset fields hold the type defaults: false for the flags, 0 for the int dimensions, 0m
        /// for the amount and weight, null for the two strings and the zero value of OdbiorWlasny,
        /// so an object that was never filled has every flag off.
        /// </summary>
        private bool _doRakWlasnych;
        private bool _dodajNrDokumentuDoOpisu;
        private bool _dodajNrDokumentuDoRef;
        private int _domyslnaDlugosc;
        private decimal _domyslnaKwotaUbezpieczenia;
        private int _domyslnaSzerokosc;
        private decimal _domyslnaWaga;
        private int _domyslnaWysokosc;
        private string _domyslnyKodKrajuOdbiorcy;
        private bool _doreczenieDoOsobyFizycznej;
        private global::DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS.OdbiorWlasny _odbiorWlasny;
        private bool _paczkaDox;
        private string _stalyOpis;
        private bool _ubezpieczneieZDokumentu;
        private bool _uslugaWniesienia;
        private bool _wagaZDokumentu;
        private bool _wstawiajUbezpieczenieDomyslne;
        private bool _wstawiajWageDomyslna;
        private bool _zwiekszajUbezpieczenieDoKwotyPobrania;
        private bool _zwrotDokumentow;

        public bool DoRakWlasnych
        {
            get { return _doRakWlasnych; }
            set
            {
                // Static object.Equals boxes both values and compares them by value, so assigning
                // the value already stored raises no event; for a bool only a real true/false flip
                // notifies.
                if (Equals(_doRakWlasnych, value)) return;
                _doRakWlasnych = value;
                OnPropertyChanged(nameof(DoRakWlasnych));
            }
        }

        public bool DodajNrDokumentuDoOpisu
        {
            get { return _dodajNrDokumentuDoOpisu; }
            set
            {
                if (Equals(_dodajNrDokumentuDoOpisu, value)) return;
                _dodajNrDokumentuDoOpisu = value;
                OnPropertyChanged(nameof(DodajNrDokumentuDoOpisu));
            }
        }

        public bool DodajNrDokumentuDoRef
        {
            get { return _dodajNrDokumentuDoRef; }
            set
            {
                if (Equals(_dodajNrDokumentuDoRef, value)) return;
                _dodajNrDokumentuDoRef = value;
                OnPropertyChanged(nameof(DodajNrDokumentuDoRef));
            }
        }

        public int DomyslnaDlugosc
        {
            get { return _domyslnaDlugosc; }
            set
            {
                // Ints compare by value, so setting 0 again on a fresh object raises nothing; the
                // setter accepts any int, including 0 and negative values.
                if (Equals(_domyslnaDlugosc, value)) return;
                _domyslnaDlugosc = value;
                OnPropertyChanged(nameof(DomyslnaDlugosc));
            }
        }

        public decimal DomyslnaKwotaUbezpieczenia
        {
            get { return _domyslnaKwotaUbezpieczenia; }
            set
            {
                // Decimal equality ignores scale: with 1.5 stored, assigning 1.50 counts as equal,
                // so the setter returns early, keeps 1.5 and raises no event.
                if (Equals(_domyslnaKwotaUbezpieczenia, value)) return;
                _domyslnaKwotaUbezpieczenia = value;
                OnPropertyChanged(nameof(DomyslnaKwotaUbezpieczenia));
            }
        }

        public int DomyslnaSzerokosc
        {
            get { return _domyslnaSzerokosc; }
            set
            {
                if (Equals(_domyslnaSzerokosc, value)) return;
                _domyslnaSzerokosc = value;
                OnPropertyChanged(nameof(DomyslnaSzerokosc));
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

        public int DomyslnaWysokosc
        {
            get { return _domyslnaWysokosc; }
            set
            {
                if (Equals(_domyslnaWysokosc, value)) return;
                _domyslnaWysokosc = value;
                OnPropertyChanged(nameof(DomyslnaWysokosc));
            }
        }

        public string DomyslnyKodKrajuOdbiorcy
        {
            get { return _domyslnyKodKrajuOdbiorcy; }
            set
            {
                // For strings Equals compares content and handles null: replacing "PL" with
                // another "PL" instance raises nothing, while going from null to "PL" counts as a
                // change and notifies.
                if (Equals(_domyslnyKodKrajuOdbiorcy, value)) return;
                _domyslnyKodKrajuOdbiorcy = value;
                OnPropertyChanged(nameof(DomyslnyKodKrajuOdbiorcy));
            }
        }

        public bool DoreczenieDoOsobyFizycznej
        {
            get { return _doreczenieDoOsobyFizycznej; }
            set
            {
                if (Equals(_doreczenieDoOsobyFizycznej, value)) return;
                _doreczenieDoOsobyFizycznej = value;
                OnPropertyChanged(nameof(DoreczenieDoOsobyFizycznej));
            }
        }

        public global::DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS.OdbiorWlasny OdbiorWlasny
        {
            get { return _odbiorWlasny; }
            set
            {
                // Boxed enum values compare by their underlying value, so selecting the
                // OdbiorWlasny member already stored raises no event.
                if (Equals(_odbiorWlasny, value)) return;
                _odbiorWlasny = value;
                OnPropertyChanged(nameof(OdbiorWlasny));
            }
        }

        public bool PaczkaDox
        {
            get { return _paczkaDox; }
            set
            {
                if (Equals(_paczkaDox, value)) return;
                _paczkaDox = value;
                OnPropertyChanged(nameof(PaczkaDox));
            }
        }

        public string StalyOpis
        {
            get { return _stalyOpis; }
            set
            {
                if (Equals(_stalyOpis, value)) return;
                _stalyOpis = value;
                OnPropertyChanged(nameof(StalyOpis));
            }
        }

        public bool UbezpieczneieZDokumentu
        {
            get { return _ubezpieczneieZDokumentu; }
            set
            {
                if (Equals(_ubezpieczneieZDokumentu, value)) return;
                _ubezpieczneieZDokumentu = value;
                OnPropertyChanged(nameof(UbezpieczneieZDokumentu));
            }
        }

        public bool UslugaWniesienia
        {
            get { return _uslugaWniesienia; }
            set
            {
                if (Equals(_uslugaWniesienia, value)) return;
                _uslugaWniesienia = value;
                OnPropertyChanged(nameof(UslugaWniesienia));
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
        /// This flag and DomyslnaKwotaUbezpieczenia are stored independently; neither setter
        /// touches the other, so turning the flag off keeps the last amount.
        /// </summary>
        public bool WstawiajUbezpieczenieDomyslne
        {
            get { return _wstawiajUbezpieczenieDomyslne; }
            set
            {
                if (Equals(_wstawiajUbezpieczenieDomyslne, value)) return;
                _wstawiajUbezpieczenieDomyslne = value;
                OnPropertyChanged(nameof(WstawiajUbezpieczenieDomyslne));
            }
        }

        public bool WstawiajWageDomyslna
        {
            get { return _wstawiajWageDomyslna; }
            set
            {
                if (Equals(_wstawiajWageDomyslna, value)) return;
                _wstawiajWageDomyslna = value;
                OnPropertyChanged(nameof(WstawiajWageDomyslna));
            }
        }

        public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get { return _zwiekszajUbezpieczenieDoKwotyPobrania; }
            set
            {
                if (Equals(_zwiekszajUbezpieczenieDoKwotyPobrania, value)) return;
                _zwiekszajUbezpieczenieDoKwotyPobrania = value;
                OnPropertyChanged(nameof(ZwiekszajUbezpieczenieDoKwotyPobrania));
            }
        }

        public bool ZwrotDokumentow
        {
            get { return _zwrotDokumentow; }
            set
            {
                if (Equals(_zwrotDokumentow, value)) return;
                _zwrotDokumentow = value;
                OnPropertyChanged(nameof(ZwrotDokumentow));
            }
        }

        /// <summary>
        /// Public and not readonly: GetNazwaPliku reads it on every call, so an assignment anywhere
        /// changes the reported file name for every instance at once.
        /// </summary>
        public static string NAZWA_PLIKU = "wfmagdodpdustawienia.xml";

        /// <summary>
        /// Returns the shared static name rather than per-instance state, so all instances report
        /// the same file.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// The field: target puts NonSerialized on the delegate field behind the event, so runtime
        /// serialization of this [Serializable] class skips subscribers such as bound views instead
        /// of trying to write them.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call makes this a no-op when nothing has subscribed, as on a
        /// freshly created or deserialized object.
        /// </summary>
        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
