/*
 * Keeps the options for obtaining a purchase identifier and a user identifier from WfMag
 * documents, plus a default Allegro channel, as a bindable object stored in its own XML file. Each
 * setter stores the value and raises PropertyChanged only when object.Equals reports a change.
 * Most options come as a bool switch paired with its value: a pattern, a fixed text or a field
 * setting. Nothing in the class checks that a switched-on option has its value, or that a pattern
 * is valid.
 */
namespace DorvaTor.WFMAG.DO_POCZTY_ALLEGRO
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Settings of WfMagAllegroPocztaUstawienia, kept in their own file.
    /// </summary>
    [Serializable]
    public class WfMagAllegroPocztaUstawienia : INotifyPropertyChanged, global::DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IUstawienieZapisywalneDoPliku
    {
        private global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RelatedToAllegroChannelType _domyslnyKanal;
        private bool _idAktuZakupowegoZNumeruZamowieniaKlienta;
        private bool _idAktuZakupowegoZPolaWlasnego;
        /// <summary>
        /// This is the only reference-type member given a default. Its setter returns early only
        /// when the Equals of UstawieniaPolDodatkowychWfMag says the values match, which means the
        /// same instance unless that type overrides Equals.
        /// </summary>
        private global::DorvaTor.WFMAG.MODEL.POLA.UstawieniaPolDodatkowychWfMag _idAktuZakupowegoZPolaWlasnegoPola;
        private bool _idAktuZakupowegoZUwag;
        /// <summary>
        /// The string fields start null. Assigning an empty string later counts as a change,
        /// because null and "" are not equal.
        /// </summary>
        private string _idAktuZakupowegoZUwagRegEx;
        private bool _idUzytkownikaStale;
        private string _idUzytkownikaStaleWartosc;
        private bool _idUzytkownikaZUwag;
        private string _idUzytkownikaZUwagRegEx;

        /// <summary>
        /// Creating the field settings up front lets bindings reach their members on a new
        /// instance. The OnPropertyChanged call made here has no listener yet.
        /// </summary>
        public WfMagAllegroPocztaUstawienia()
        {
            IdAktuZakupowegoZPolaWlasnegoPola = new global::DorvaTor.WFMAG.MODEL.POLA.UstawieniaPolDodatkowychWfMag();
        }

        public global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RelatedToAllegroChannelType DomyslnyKanal
        {
            get { return _domyslnyKanal; }
            set
            {
                // Enum values are boxed and compared by value, so picking the channel that is
                // already selected raises nothing.
                if (Equals(_domyslnyKanal, value)) return;
                _domyslnyKanal = value;
                OnPropertyChanged(nameof(DomyslnyKanal));
            }
        }

        public bool IdAktuZakupowegoZNumeruZamowieniaKlienta
        {
            get { return _idAktuZakupowegoZNumeruZamowieniaKlienta; }
            set
            {
                if (Equals(_idAktuZakupowegoZNumeruZamowieniaKlienta, value)) return;
                _idAktuZakupowegoZNumeruZamowieniaKlienta = value;
                OnPropertyChanged(nameof(IdAktuZakupowegoZNumeruZamowieniaKlienta));
            }
        }

        public bool IdAktuZakupowegoZPolaWlasnego
        {
            get { return _idAktuZakupowegoZPolaWlasnego; }
            set
            {
                if (Equals(_idAktuZakupowegoZPolaWlasnego, value)) return;
                _idAktuZakupowegoZPolaWlasnego = value;
                OnPropertyChanged(nameof(IdAktuZakupowegoZPolaWlasnego));
            }
        }

        public global::DorvaTor.WFMAG.MODEL.POLA.UstawieniaPolDodatkowychWfMag IdAktuZakupowegoZPolaWlasnegoPola
        {
            get { return _idAktuZakupowegoZPolaWlasnegoPola; }
            set
            {
                // Replacing this object raises one PropertyChanged for the property itself. Edits
                // made inside the existing object do not pass through this setter.
                if (Equals(_idAktuZakupowegoZPolaWlasnegoPola, value)) return;
                _idAktuZakupowegoZPolaWlasnegoPola = value;
                OnPropertyChanged(nameof(IdAktuZakupowegoZPolaWlasnegoPola));
            }
        }

        public bool IdAktuZakupowegoZUwag
        {
            get { return _idAktuZakupowegoZUwag; }
            set
            {
                if (Equals(_idAktuZakupowegoZUwag, value)) return;
                _idAktuZakupowegoZUwag = value;
                OnPropertyChanged(nameof(IdAktuZakupowegoZUwag));
            }
        }

        public string IdAktuZakupowegoZUwagRegEx
        {
            get { return _idAktuZakupowegoZUwagRegEx; }
            set
            {
                // The pattern is stored as plain text. It is neither compiled nor checked here,
                // and it is kept even while IdAktuZakupowegoZUwag is false.
                if (Equals(_idAktuZakupowegoZUwagRegEx, value)) return;
                _idAktuZakupowegoZUwagRegEx = value;
                OnPropertyChanged(nameof(IdAktuZakupowegoZUwagRegEx));
            }
        }

        public bool IdUzytkownikaStale
        {
            get { return _idUzytkownikaStale; }
            set
            {
                if (Equals(_idUzytkownikaStale, value)) return;
                _idUzytkownikaStale = value;
                OnPropertyChanged(nameof(IdUzytkownikaStale));
            }
        }

        public string IdUzytkownikaStaleWartosc
        {
            get { return _idUzytkownikaStaleWartosc; }
            set
            {
                // Stored independently of IdUzytkownikaStale, so a value set while the switch is
                // off is kept and saved.
                if (Equals(_idUzytkownikaStaleWartosc, value)) return;
                _idUzytkownikaStaleWartosc = value;
                OnPropertyChanged(nameof(IdUzytkownikaStaleWartosc));
            }
        }

        public bool IdUzytkownikaZUwag
        {
            get { return _idUzytkownikaZUwag; }
            set
            {
                if (Equals(_idUzytkownikaZUwag, value)) return;
                _idUzytkownikaZUwag = value;
                OnPropertyChanged(nameof(IdUzytkownikaZUwag));
            }
        }

        public string IdUzytkownikaZUwagRegEx
        {
            get { return _idUzytkownikaZUwagRegEx; }
            set
            {
                if (Equals(_idUzytkownikaZUwagRegEx, value)) return;
                _idUzytkownikaZUwagRegEx = value;
                OnPropertyChanged(nameof(IdUzytkownikaZUwagRegEx));
            }
        }

        public static string NAZWA_PLIKU = "wfmagallegropocztaustawienia.xml";

        /// <summary>
        /// Returns the shared static name, which is the same for every instance.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// Keeps the handler delegate out of serializers that honour NonSerialized, so a
        /// deserialized instance has no subscribers until views attach again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Listeners receive the property name as given. Each setter passes it through nameof, so
        /// renaming a property keeps the notification in step.
        /// </summary>
        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
