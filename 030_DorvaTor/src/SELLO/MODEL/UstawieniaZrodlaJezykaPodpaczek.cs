/*
 * Holds where a parcel's package definitions are looked up (a switch and the chosen external
 * product field) and the parsing settings that go with them. PropertyChanged is raised for a
 * property only when Equals judges its new value different from the stored one. The event's
 * backing field is not serialized.
 */
namespace DorvaTor.SELLO.MODEL
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Where the package definitions of a Sello parcel are read from and how they are parsed; kept in the profile's settings.
    /// </summary>
    [Serializable]
    public class UstawieniaZrodlaJezykaPodpaczek : INotifyPropertyChanged
    {
        private bool _szukajWPoluWlasnymZewnetrznymTowaru;
        /// <summary>
        /// No constructor sets these fields, so a new instance starts with the switch false and
        /// both references null until they are assigned.
        /// </summary>
        private DefinicjapPolaZewnetrznegoTowaruSello _szukajWPoluWlasnymZewnetrznymTowaruPole;
        private global::DorvaTor.Model.COMON.PODPACZKI.UstawieniaParsowaniaJezykaPodpaczek _ustawieniaParsowania;

        public bool SzukajWPoluWlasnymZewnetrznymTowaru
        {
            get { return _szukajWPoluWlasnymZewnetrznymTowaru; }
            set
            {
                if (Equals(_szukajWPoluWlasnymZewnetrznymTowaru, value)) return;
                _szukajWPoluWlasnymZewnetrznymTowaru = value;
                OnPropertyChanged(nameof(SzukajWPoluWlasnymZewnetrznymTowaru));
            }
        }

        public DefinicjapPolaZewnetrznegoTowaruSello SzukajWPoluWlasnymZewnetrznymTowaruPole
        {
            get { return _szukajWPoluWlasnymZewnetrznymTowaruPole; }
            set
            {
                // Static Equals returns true for the same reference and false when only one side
                // is null. Otherwise it uses whatever Equals DefinicjapPolaZewnetrznegoTowaruSello
                // defines, so an equal-content object may still raise the event. The same holds
                // for UstawieniaParsowania below.
                if (Equals(_szukajWPoluWlasnymZewnetrznymTowaruPole, value)) return;
                _szukajWPoluWlasnymZewnetrznymTowaruPole = value;
                OnPropertyChanged(nameof(SzukajWPoluWlasnymZewnetrznymTowaruPole));
            }
        }

        public global::DorvaTor.Model.COMON.PODPACZKI.UstawieniaParsowaniaJezykaPodpaczek UstawieniaParsowania
        {
            get { return _ustawieniaParsowania; }
            set
            {
                if (Equals(_ustawieniaParsowania, value)) return;
                _ustawieniaParsowania = value;
                OnPropertyChanged(nameof(UstawieniaParsowania));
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
