namespace DorvaTor.WFMAG.DO_PATRON
{
    using System;
    using System.ComponentModel;
    using DorvaTor.Model.COMON;
    using DorvaTor.ModelSTD.COMMON.ENUMS;

    /// <summary>
    /// Settings of WfMagDoPatronUstawienia, kept in their own file.
    /// </summary>
    [Serializable]
    public class WfMagDoPatronUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Zapisz and Odczytaj both use this name, so changing it makes Odczytaj look for a
        /// different file than the one already saved.
        /// </summary>
        private const string NAZWA_PLIKU = "wf_mag_do_patron_ustawienia.xml";

        /// <summary>
        /// A fresh instance holds the type defaults: false flags, 0 numbers, null strings and the
        /// zero value of the enum fields. Odczytaj returns exactly that when nothing is read.
        /// </summary>
        private bool _dodajNrDokumentuDoNrZewnetrznego;
        private bool _dodajNrDokumentuDoOpisu;
        private int _domyslnaDlugosc;
        private decimal _domyslnaKwotaUbezpieczenia;
        private int _domyslnaSzerokosc;
        private decimal _domyslnaWagaPaczki;
        private int _domyslnaWysokosc;
        private bool _domyslneUbezpieczenie;
        private bool _domyslnyNiestandard;
        private global::DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ENUMS.RodzajPaczkiPatron _domyslnyRodzajPaczki;
        private global::DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.SerwisPatron _domyslnySerwis;
        private global::DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ENUMS.FormatEtykietyPatron _formatEtykiety;
        private string _numerRachunkuBankowego;
        private string _stalyOpisZawartosci;
        private bool _ubezpieczenieZWartosci;
        private bool _wagaZPozycjiDokumentu;
        private bool _zaznaczDoreczenieWSobote;
        private bool _zaznaczSerwisEmail;
        private bool _zaznaczSerwisSMS;
        private bool _zaznaczZwrotDokumentow;
        private bool _zwiekszajUbezpieczenieDoWartosciPobrania;

        public bool DodajNrDokumentuDoNrZewnetrznego
        {
            get { return _dodajNrDokumentuDoNrZewnetrznego; }
            set
            {
                // Assigning an equal value returns early, so bound views get no PropertyChanged
                // for a no-op assignment. Every setter below follows this pattern.
                if (Equals(_dodajNrDokumentuDoNrZewnetrznego, value)) return;
                _dodajNrDokumentuDoNrZewnetrznego = value;
                OnPropertyChanged(nameof(DodajNrDokumentuDoNrZewnetrznego));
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

        public int DomyslnaDlugosc
        {
            get { return _domyslnaDlugosc; }
            set
            {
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
                // Equals on decimals compares value, not scale. With 10.0 stored, assigning 10.00
                // counts as equal, so 10.0 stays stored and no event fires.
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

        public decimal DomyslnaWagaPaczki
        {
            get { return _domyslnaWagaPaczki; }
            set
            {
                if (Equals(_domyslnaWagaPaczki, value)) return;
                _domyslnaWagaPaczki = value;
                OnPropertyChanged(nameof(DomyslnaWagaPaczki));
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

        public bool DomyslneUbezpieczenie
        {
            get { return _domyslneUbezpieczenie; }
            set
            {
                if (Equals(_domyslneUbezpieczenie, value)) return;
                _domyslneUbezpieczenie = value;
                OnPropertyChanged(nameof(DomyslneUbezpieczenie));
            }
        }

        public bool DomyslnyNiestandard
        {
            get { return _domyslnyNiestandard; }
            set
            {
                if (Equals(_domyslnyNiestandard, value)) return;
                _domyslnyNiestandard = value;
                OnPropertyChanged(nameof(DomyslnyNiestandard));
            }
        }

        public global::DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ENUMS.RodzajPaczkiPatron DomyslnyRodzajPaczki
        {
            get { return _domyslnyRodzajPaczki; }
            set
            {
                // Both enum values are boxed and compared by type and value.
                if (Equals(_domyslnyRodzajPaczki, value)) return;
                _domyslnyRodzajPaczki = value;
                OnPropertyChanged(nameof(DomyslnyRodzajPaczki));
            }
        }

        public global::DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.SerwisPatron DomyslnySerwis
        {
            get { return _domyslnySerwis; }
            set
            {
                // For SerwisPatron, object.Equals checks reference and null first, then defers to
                // that type's own Equals.
                if (Equals(_domyslnySerwis, value)) return;
                _domyslnySerwis = value;
                OnPropertyChanged(nameof(DomyslnySerwis));
            }
        }

        public global::DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ENUMS.FormatEtykietyPatron FormatEtykiety
        {
            get { return _formatEtykiety; }
            set
            {
                if (Equals(_formatEtykiety, value)) return;
                _formatEtykiety = value;
                OnPropertyChanged(nameof(FormatEtykiety));
            }
        }

        public string NumerRachunkuBankowego
        {
            get { return _numerRachunkuBankowego; }
            set
            {
                // Strings compare by ordinal value. Null and an empty string differ, so switching
                // between them raises a notification.
                if (Equals(_numerRachunkuBankowego, value)) return;
                _numerRachunkuBankowego = value;
                OnPropertyChanged(nameof(NumerRachunkuBankowego));
            }
        }

        public string StalyOpisZawartosci
        {
            get { return _stalyOpisZawartosci; }
            set
            {
                if (Equals(_stalyOpisZawartosci, value)) return;
                _stalyOpisZawartosci = value;
                OnPropertyChanged(nameof(StalyOpisZawartosci));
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

        public bool WagaZPozycjiDokumentu
        {
            get { return _wagaZPozycjiDokumentu; }
            set
            {
                if (Equals(_wagaZPozycjiDokumentu, value)) return;
                _wagaZPozycjiDokumentu = value;
                OnPropertyChanged(nameof(WagaZPozycjiDokumentu));
            }
        }

        public bool ZaznaczDoreczenieWSobote
        {
            get { return _zaznaczDoreczenieWSobote; }
            set
            {
                if (Equals(_zaznaczDoreczenieWSobote, value)) return;
                _zaznaczDoreczenieWSobote = value;
                OnPropertyChanged(nameof(ZaznaczDoreczenieWSobote));
            }
        }

        public bool ZaznaczSerwisEmail
        {
            get { return _zaznaczSerwisEmail; }
            set
            {
                if (Equals(_zaznaczSerwisEmail, value)) return;
                _zaznaczSerwisEmail = value;
                OnPropertyChanged(nameof(ZaznaczSerwisEmail));
            }
        }

        public bool ZaznaczSerwisSMS
        {
            get { return _zaznaczSerwisSMS; }
            set
            {
                if (Equals(_zaznaczSerwisSMS, value)) return;
                _zaznaczSerwisSMS = value;
                OnPropertyChanged(nameof(ZaznaczSerwisSMS));
            }
        }

        public bool ZaznaczZwrotDokumentow
        {
            get { return _zaznaczZwrotDokumentow; }
            set
            {
                if (Equals(_zaznaczZwrotDokumentow, value)) return;
                _zaznaczZwrotDokumentow = value;
                OnPropertyChanged(nameof(ZaznaczZwrotDokumentow));
            }
        }

        public bool ZwiekszajUbezpieczenieDoWartosciPobrania
        {
            get { return _zwiekszajUbezpieczenieDoWartosciPobrania; }
            set
            {
                if (Equals(_zwiekszajUbezpieczenieDoWartosciPobrania, value)) return;
                _zwiekszajUbezpieczenieDoWartosciPobrania = value;
                OnPropertyChanged(nameof(ZwiekszajUbezpieczenieDoWartosciPobrania));
            }
        }

        /// <summary>
        /// Writes the current state under NAZWA_PLIKU in the Ustawienia location.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// Never returns null: a null result from deserialization falls back to a new instance with
        /// default values.
        /// </summary>
        public static WfMagDoPatronUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<WfMagDoPatronUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new WfMagDoPatronUstawienia();
        }

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field, so
        /// subscribers are left out of binary serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            // With no subscribers the handler is null and nothing is raised. The delegate is read
            // once, so an unsubscribe between check and call cannot cause a null reference.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
