namespace DorvaTor.WFMAG.DO_OMNISELL
{
    using System;
    using System.ComponentModel;
    using DorvaTor.Model.COMON;
    using DorvaTor.ModelSTD.COMMON.ENUMS;

    /// <summary>
    /// Settings of MagDoOmnisellUstawienia, kept in their own file.
    /// </summary>
    [Serializable]
    public class MagDoOmnisellUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Zapisz and Odczytaj share this name. Changing it leaves settings saved earlier unread.
        /// </summary>
        private const string NAZWA_PLIKU = "mag_do_omnisell_ustawienia.xml";

        /// <summary>
        /// Length and width are int while height and weight are decimal, so only height and weight
        /// keep fractions. A fresh instance has 0 in every size, false in both flags and the zero
        /// value of TypPaczkiOmnisell.
        /// </summary>
        private bool _domysllnieNadgabaryt;
        private int _domyslnaDlugosc;
        private int _domyslnaSzerokosc;
        private decimal _domyslnaWaga;
        private decimal _domyslnaWysookosc;
        private global::DorvaTor.Model.PRZEWOZNIK.OMNISELL.ENUMS.TypPaczkiOmnisell _domyslnyTypPaczki;
        private bool _wagaZDokumentu;

        public bool DomysllnieNadgabaryt
        {
            get { return _domysllnieNadgabaryt; }
            set
            {
                if (Equals(_domysllnieNadgabaryt, value)) return;
                _domysllnieNadgabaryt = value;
                OnPropertyChanged(nameof(DomysllnieNadgabaryt));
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

        /// <summary>
        /// The name is used as spelled. Renaming it can stop files saved earlier from mapping onto
        /// this property.
        /// </summary>
        public decimal DomyslnaWysookosc
        {
            get { return _domyslnaWysookosc; }
            set
            {
                if (Equals(_domyslnaWysookosc, value)) return;
                _domyslnaWysookosc = value;
                OnPropertyChanged(nameof(DomyslnaWysookosc));
            }
        }

        public global::DorvaTor.Model.PRZEWOZNIK.OMNISELL.ENUMS.TypPaczkiOmnisell DomyslnyTypPaczki
        {
            get { return _domyslnyTypPaczki; }
            set
            {
                if (Equals(_domyslnyTypPaczki, value)) return;
                _domyslnyTypPaczki = value;
                OnPropertyChanged(nameof(DomyslnyTypPaczki));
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

        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// Never returns null: it falls back to a default instance when deserialization yields
        /// null. Each call gives a separate object.
        /// </summary>
        public static MagDoOmnisellUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<MagDoOmnisellUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new MagDoOmnisellUstawienia();
        }

        /// <summary>
        /// Subscribers are not saved, so a loaded instance starts with none.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
