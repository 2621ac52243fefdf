namespace DorvaTor.WFMAG.MODEL.POLA
{
    using System;
    using System.ComponentModel;
    using DorvaTor.ModelSTD.COMMON.ENUMS;

    /// <summary>
    /// An additional field of a WF-Mag document that receives the number of a list sent for it.
    /// </summary>
    [Serializable]
    public class PoleDoZapisuListuWfMag : INotifyPropertyChanged
    {
        private bool _dlaWszystkichMetod;
        private MetodaEksportuEnum _metoda;
        private PoleDodatkoweDoKonfiguracji _pole;

        /// <summary>
        /// The number of a list of any method is written.
        /// </summary>
        public bool DlaWszystkichMetod
        {
            get { return _dlaWszystkichMetod; }
            set
            {
                if (Equals(_dlaWszystkichMetod, value)) return;
                _dlaWszystkichMetod = value;
                OnPropertyChanged(nameof(DlaWszystkichMetod));
            }
        }

        /// <summary>
        /// The method whose list numbers are written, when not for all methods.
        /// </summary>
        public MetodaEksportuEnum Metoda
        {
            get { return _metoda; }
            set
            {
                if (Equals(_metoda, value)) return;
                _metoda = value;
                OnPropertyChanged(nameof(Metoda));
            }
        }

        public PoleDodatkoweDoKonfiguracji Pole
        {
            get { return _pole; }
            set
            {
                if (Equals(_pole, value)) return;
                _pole = value;
                OnPropertyChanged(nameof(Pole));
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
