namespace DorvaTor.SELLO.DO_LISTU_COMMON
{
    using System;
    using System.ComponentModel;
    using DorvaTor.ModelSTD.UTILS;

    /// <summary>
    /// Where WagaSelloService takes a package weight from: a default, the parcel, or the parcel split over
    /// the packages (checked in that order); none chosen gives 0.
    /// </summary>
    [Serializable]
    public class WagaSelloUstawienia : INotifyPropertyChanged
    {
        private bool _czyDomyslna;
        private decimal _domyslna;
        private bool _czyZPaczki;
        private bool _czyZPaczkiNaLiczbePaczek;
        private RodzajZaokraglania _zaokraglenie;

        public bool CzyDomyslna
        {
            get { return _czyDomyslna; }
            set
            {
                if (Equals(_czyDomyslna, value)) return;
                _czyDomyslna = value;
                OnPropertyChanged(nameof(CzyDomyslna));
            }
        }

        public decimal Domyslna
        {
            get { return _domyslna; }
            set
            {
                if (Equals(_domyslna, value)) return;
                _domyslna = value;
                OnPropertyChanged(nameof(Domyslna));
            }
        }

        /// <summary>
        /// The goods weight of the parcel.
        /// </summary>
        public bool CzyZPaczki
        {
            get { return _czyZPaczki; }
            set
            {
                if (Equals(_czyZPaczki, value)) return;
                _czyZPaczki = value;
                OnPropertyChanged(nameof(CzyZPaczki));
            }
        }

        /// <summary>
        /// The goods weight of the parcel divided by the number of packages.
        /// </summary>
        public bool CzyZPaczkiNaLiczbePaczek
        {
            get { return _czyZPaczkiNaLiczbePaczek; }
            set
            {
                if (Equals(_czyZPaczkiNaLiczbePaczek, value)) return;
                _czyZPaczkiNaLiczbePaczek = value;
                OnPropertyChanged(nameof(CzyZPaczkiNaLiczbePaczek));
            }
        }

        public RodzajZaokraglania Zaokraglenie
        {
            get { return _zaokraglenie; }
            set
            {
                if (Equals(_zaokraglenie, value)) return;
                _zaokraglenie = value;
                OnPropertyChanged(nameof(Zaokraglenie));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
