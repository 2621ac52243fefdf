namespace DorvaTor.WFMAG.DO_PACZKOMATY
{
    using System;
    using System.ComponentModel;
    using DorvaTor.Model.COMON;
    using DorvaTor.ModelSTD.COMMON.ENUMS;

    /// <summary>
    /// Settings of WfMagDoPaczkomatyUstawienia, kept in their own file.
    /// </summary>
    [Serializable]
    public class WfMagDoPaczkomatyUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Zapisz and Odczytaj share this name. Changing it leaves settings stored under the old
        /// name unread.
        /// </summary>
        private const string NAZWA_PLIKU = "wf_mag_do_paczkomaty_ustawienia.xml";

        /// <summary>
        /// A fresh instance has every flag false and DomyslnaKwotaUbezpieczenia at 0. All strings,
        /// the regex included, start null, and both enums start at their zero values.
        /// </summary>
        private bool _autoLabels;
        private bool _czySymbolPaczkomatuZOpisu;
        private bool _czySymbolPaczkomatuZPunktuOdbioru;
        private bool _dodajNumerDoOpisu;
        private decimal _domyslnaKwotaUbezpieczenia;
        private string _domyslnaWaluta;
        private global::DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS.SposobNadaniaPrzesylki _domyslnySposobNadania;
        private bool _nieWyznaczajPaczkomatu;
        private string _regexDoPobraniaSymboluZUwagDokumentu;
        private string _stalyOpisZawartosci;
        private global::DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS.TypPaczkiPaczkomat _typPaczki;
        private bool _ubezpieczenieDomyslne;
        private bool _ubezpieczenieZWartosci;

        public bool AutoLabels
        {
            get { return _autoLabels; }
            set
            {
                if (Equals(_autoLabels, value)) return;
                _autoLabels = value;
                OnPropertyChanged(nameof(AutoLabels));
            }
        }

        /// <summary>
        /// CzySymbolPaczkomatuZOpisu and CzySymbolPaczkomatuZPunktuOdbioru are stored
        /// independently. Nothing here stops both being true, or both false, at once.
        /// </summary>
        public bool CzySymbolPaczkomatuZOpisu
        {
            get { return _czySymbolPaczkomatuZOpisu; }
            set
            {
                if (Equals(_czySymbolPaczkomatuZOpisu, value)) return;
                _czySymbolPaczkomatuZOpisu = value;
                OnPropertyChanged(nameof(CzySymbolPaczkomatuZOpisu));
            }
        }

        public bool CzySymbolPaczkomatuZPunktuOdbioru
        {
            get { return _czySymbolPaczkomatuZPunktuOdbioru; }
            set
            {
                if (Equals(_czySymbolPaczkomatuZPunktuOdbioru, value)) return;
                _czySymbolPaczkomatuZPunktuOdbioru = value;
                OnPropertyChanged(nameof(CzySymbolPaczkomatuZPunktuOdbioru));
            }
        }

        public bool DodajNumerDoOpisu
        {
            get { return _dodajNumerDoOpisu; }
            set
            {
                if (Equals(_dodajNumerDoOpisu, value)) return;
                _dodajNumerDoOpisu = value;
                OnPropertyChanged(nameof(DodajNumerDoOpisu));
            }
        }

        public decimal DomyslnaKwotaUbezpieczenia
        {
            get { return _domyslnaKwotaUbezpieczenia; }
            set
            {
                // Equality on decimal is by value, so 100.00 set over 100 raises nothing and keeps
                // the stored scale.
                if (Equals(_domyslnaKwotaUbezpieczenia, value)) return;
                _domyslnaKwotaUbezpieczenia = value;
                OnPropertyChanged(nameof(DomyslnaKwotaUbezpieczenia));
            }
        }

        public string DomyslnaWaluta
        {
            get { return _domyslnaWaluta; }
            set
            {
                if (Equals(_domyslnaWaluta, value)) return;
                _domyslnaWaluta = value;
                OnPropertyChanged(nameof(DomyslnaWaluta));
            }
        }

        public global::DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS.SposobNadaniaPrzesylki DomyslnySposobNadania
        {
            get { return _domyslnySposobNadania; }
            set
            {
                if (Equals(_domyslnySposobNadania, value)) return;
                _domyslnySposobNadania = value;
                OnPropertyChanged(nameof(DomyslnySposobNadania));
            }
        }

        public bool NieWyznaczajPaczkomatu
        {
            get { return _nieWyznaczajPaczkomatu; }
            set
            {
                if (Equals(_nieWyznaczajPaczkomatu, value)) return;
                _nieWyznaczajPaczkomatu = value;
                OnPropertyChanged(nameof(NieWyznaczajPaczkomatu));
            }
        }

        /// <summary>
        /// The setter does not compile or check the pattern. Any string, null included, is stored
        /// and saved exactly as given.
        /// </summary>
        public string RegexDoPobraniaSymboluZUwagDokumentu
        {
            get { return _regexDoPobraniaSymboluZUwagDokumentu; }
            set
            {
                if (Equals(_regexDoPobraniaSymboluZUwagDokumentu, value)) return;
                _regexDoPobraniaSymboluZUwagDokumentu = value;
                OnPropertyChanged(nameof(RegexDoPobraniaSymboluZUwagDokumentu));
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

        public global::DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS.TypPaczkiPaczkomat TypPaczki
        {
            get { return _typPaczki; }
            set
            {
                if (Equals(_typPaczki, value)) return;
                _typPaczki = value;
                OnPropertyChanged(nameof(TypPaczki));
            }
        }

        /// <summary>
        /// UbezpieczenieDomyslne and UbezpieczenieZWartosci are independent flags. Both may be set
        /// together, and nothing here picks one over the other.
        /// </summary>
        public bool UbezpieczenieDomyslne
        {
            get { return _ubezpieczenieDomyslne; }
            set
            {
                if (Equals(_ubezpieczenieDomyslne, value)) return;
                _ubezpieczenieDomyslne = value;
                OnPropertyChanged(nameof(UbezpieczenieDomyslne));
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

        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// Never returns null: a null deserialization result is replaced by a default instance.
        /// Each call yields a new object, unconnected to earlier ones.
        /// </summary>
        public static WfMagDoPaczkomatyUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<WfMagDoPaczkomatyUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new WfMagDoPaczkomatyUstawienia();
        }

        /// <summary>
        /// Handlers stay out of the saved data, so a loaded instance starts without subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            // Does nothing without subscribers. The delegate is read once, so a concurrent
            // unsubscribe cannot cause a null reference.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
