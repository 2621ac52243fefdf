/*
 * A serializable set of import settings made of on/off flags, lists of chosen values and five
 * pattern strings, each behind a property that raises PropertyChanged only when the stored value
 * actually differs. Odczytaj loads an instance from the settings location and Zapisz writes it
 * back, both under the same file name. The expected order is Odczytaj, then changes made through
 * the properties (for example by a bound view), then Zapisz. List properties compare by reference,
 * so adding to or removing from an existing list changes the settings without raising any event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using INotifyPropertyChanged = System.ComponentModel.INotifyPropertyChanged;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    /// <summary>
    /// The attribute lets the instance be serialized; the event field below is marked NonSerialized
    /// so listeners are not written out with the settings.
    /// </summary>
    [Serializable]
    public class ParametryImportuZSubiektaNexo : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by Odczytaj and Zapisz; changing it points both at a different file, so settings
        /// saved under the old name are no longer read back.
        /// </summary>
        private const string NAZWA_PLIKU = "subiekt_nexo_Konfiguracja_importu.xml";

        /// <summary>
        /// Each backing field changes only through its property setter. Bools start false, the five
        /// pattern strings start null, and the constructor replaces every list field with an empty
        /// list.
        /// </summary>
        private bool _ograniczPobieraneDokumenty;
        private List<string> _pobieraneDokumenty;
        private bool _ograniczPobieraneSposobyDostawy;
        private List<string> _pobieraneSposobyDostawy;
        private List<string> _pobranioweSposobyDostawy;
        private bool _pobranieZeSposobuDostawy;
        private bool _pobranieZFormyPlatnosci;
        private List<FormaPlatnosciNexo> _pobranioweFormyPlatnosci;
        private bool _pobranieNaPodstawieUwag;
        private List<string> _pobranieNaPodstawieUwagWartosci;
        private bool _pobranieZPolaWlasnego;
        private List<PoleWlasne2Nexo> _pobranieZPolaWlasnegoPola;
        private bool _pobierajTylkoZeStatusami;
        private List<StatusDokumentuSubiektNexo> _pobierajTylkoZeStatusamiStatusy;
        private bool _szukajAdresuEmailWUwagach;
        private String _szukajAdresuEmailWUwagachRegex;
        private bool _flTylkoKoncowe;
        private bool _szukajAdresuEmailWPoluWlasnym;
        private String _szukajAdresuEmailWPoluWlasnymRegex;
        private List<PoleWlasneSubiektNexo> _polaWlasneDoWyszukiwaniaAdresuEmail;
        private bool _szukajAdresuEmailWPoluWlasnym2;
        private String _szukajAdresuEmailWPoluWlasnym2Regex;
        private List<PoleWlasne2Nexo> _szukajAdresuEmailWPoluWlasnym2Pola;
        private bool _szukajTelefonuWPoluWlasnym;
        private String _szukajTelefonuWPoluWlasnymRegex;
        private List<PoleWlasneSubiektNexo> _polaWlasneDoWyszukiwaniaTelefonu;
        private bool _szukajTelefonuWPoluWlasnym2;
        private String _szukajTelefonuWPoluWlasnym2Regex;
        private List<PoleWlasne2Nexo> _szukajTelefonuWPoluWlasnym2Pola;
        private bool _wyswietlajPolaWlasne;

        /// <summary>
        /// A public field, not a property, so replacing it raises no PropertyChanged. It is created
        /// inline, so a new instance never has it null.
        /// </summary>
        public UstawieniaWyboruAdresuSubiektNexo WyborAdresu = new UstawieniaWyboruAdresuSubiektNexo();

        /// <summary>
        /// Assigns through the properties, so each line calls OnPropertyChanged, but no handler can
        /// be attached yet and nothing fires. Only OgraniczPobieraneDokumenty and
        /// PobranieZeSposobuDostawy start true; every other flag stays false.
        /// </summary>
        public ParametryImportuZSubiektaNexo()
        {
            OgraniczPobieraneDokumenty=true;
            PobieraneDokumenty = new List<string>();
            PobieraneSposobyDostawy = new List<string>();
            PobranieZeSposobuDostawy = true;
            PobranioweSposobyDostawy = new List<string>();
            PobranioweFormyPlatnosci = new List<FormaPlatnosciNexo>();
            PobranieNaPodstawieUwagWartosci = new List<string>();
            PobranieZPolaWlasnegoPola = new List<PoleWlasne2Nexo>();
            PobierajTylkoZeStatusamiStatusy = new List<StatusDokumentuSubiektNexo>();
            PolaWlasneDoWyszukiwaniaAdresuEmail = new List<PoleWlasneSubiektNexo>();
            SzukajAdresuEmailWPoluWlasnym2Pola = new List<PoleWlasne2Nexo>();
            PolaWlasneDoWyszukiwaniaTelefonu = new List<PoleWlasneSubiektNexo>();
            SzukajTelefonuWPoluWlasnym2Pola = new List<PoleWlasne2Nexo>();
        }

        /// <summary>
        /// Bool setter pattern used throughout: an equal value returns early, so re-assigning the
        /// current value raises no event and cannot feed a binding loop.
        /// </summary>
        public bool OgraniczPobieraneDokumenty
        {
            get { return _ograniczPobieraneDokumenty; }
            set
            {
                if (_ograniczPobieraneDokumenty == value)
                    return;
                _ograniczPobieraneDokumenty = value;
                OnPropertyChanged(ParametrPropertyChanged.OgraniczPobieraneDokumenty);
            }
        }

        /// <summary>
        /// Equals(object, object) on a List compares references, so assigning a different list with
        /// the same items still raises the event, while Add or Remove on the current list raises
        /// nothing.
        /// </summary>
        public List<string> PobieraneDokumenty
        {
            get { return _pobieraneDokumenty; }
            set
            {
                if (Equals(_pobieraneDokumenty, value))
                    return;
                _pobieraneDokumenty = value;
                OnPropertyChanged(ParametrPropertyChanged.PobieraneDokumenty);
            }
        }

        /// <summary>
        /// Starts false, unlike OgraniczPobieraneDokumenty, because the constructor does not set
        /// it.
        /// </summary>
        public bool OgraniczPobieraneSposobyDostawy
        {
            get { return _ograniczPobieraneSposobyDostawy; }
            set
            {
                if (_ograniczPobieraneSposobyDostawy == value)
                    return;
                _ograniczPobieraneSposobyDostawy = value;
                OnPropertyChanged(ParametrPropertyChanged.OgraniczPobieraneSposobyDostawy);
            }
        }

        public List<string> PobieraneSposobyDostawy
        {
            get { return _pobieraneSposobyDostawy; }
            set
            {
                if (Equals(_pobieraneSposobyDostawy, value))
                    return;
                _pobieraneSposobyDostawy = value;
                OnPropertyChanged(ParametrPropertyChanged.PobieraneSposobyDostawy);
            }
        }

        /// <summary>
        /// This list is independent of PobieraneSposobyDostawy; nothing here requires one to be a
        /// subset of the other.
        /// </summary>
        public List<string> PobranioweSposobyDostawy
        {
            get { return _pobranioweSposobyDostawy; }
            set
            {
                if (Equals(_pobranioweSposobyDostawy, value))
                    return;
                _pobranioweSposobyDostawy = value;
                OnPropertyChanged(ParametrPropertyChanged.PobranioweSposobyDostawy);
            }
        }

        /// <summary>
        /// Starts true. Nothing in this class stops it, PobranieZFormyPlatnosci,
        /// PobranieNaPodstawieUwag and PobranieZPolaWlasnego from all being true together.
        /// </summary>
        public bool PobranieZeSposobuDostawy
        {
            get { return _pobranieZeSposobuDostawy; }
            set
            {
                if (_pobranieZeSposobuDostawy == value)
                    return;
                _pobranieZeSposobuDostawy = value;
                OnPropertyChanged(ParametrPropertyChanged.PobranieZeSposobuDostawy);
            }
        }

        public bool PobranieZFormyPlatnosci
        {
            get { return _pobranieZFormyPlatnosci; }
            set
            {
                if (_pobranieZFormyPlatnosci == value)
                    return;
                _pobranieZFormyPlatnosci = value;
                OnPropertyChanged(ParametrPropertyChanged.PobranieZFormyPlatnosci);
            }
        }

        /// <summary>
        /// Same reference comparison as the other lists: an element changed inside the existing
        /// list is saved by Zapisz but announced by no event.
        /// </summary>
        public List<FormaPlatnosciNexo> PobranioweFormyPlatnosci
        {
            get { return _pobranioweFormyPlatnosci; }
            set
            {
                if (Equals(_pobranioweFormyPlatnosci, value))
                    return;
                _pobranioweFormyPlatnosci = value;
                OnPropertyChanged(ParametrPropertyChanged.PobranioweFormyPlatnosci);
            }
        }

        public bool PobranieNaPodstawieUwag
        {
            get { return _pobranieNaPodstawieUwag; }
            set
            {
                if (_pobranieNaPodstawieUwag == value)
                    return;
                _pobranieNaPodstawieUwag = value;
                OnPropertyChanged(ParametrPropertyChanged.PobranieNaPodstawieUwag);
            }
        }

        /// <summary>
        /// A flag and its list are stored separately, so a flag can be true while its list is
        /// empty; this class accepts that state.
        /// </summary>
        public List<string> PobranieNaPodstawieUwagWartosci
        {
            get { return _pobranieNaPodstawieUwagWartosci; }
            set
            {
                if (Equals(_pobranieNaPodstawieUwagWartosci, value))
                    return;
                _pobranieNaPodstawieUwagWartosci = value;
                OnPropertyChanged(ParametrPropertyChanged.PobranieNaPodstawieUwagWartosci);
            }
        }

        public bool PobranieZPolaWlasnego
        {
            get { return _pobranieZPolaWlasnego; }
            set
            {
                if (_pobranieZPolaWlasnego == value)
                    return;
                _pobranieZPolaWlasnego = value;
                OnPropertyChanged(ParametrPropertyChanged.PobranieZPolaWlasnego);
            }
        }

      

        public List<PoleWlasne2Nexo> PobranieZPolaWlasnegoPola
        {
            get { return _pobranieZPolaWlasnegoPola; }
            set
            {
                if (Equals(_pobranieZPolaWlasnegoPola, value))
                    return;
                _pobranieZPolaWlasnegoPola = value;
                OnPropertyChanged(ParametrPropertyChanged.PobranieZPolaWlasnegoPola);
            }
        }

        public bool PobierajTylkoZeStatusami
        {
            get { return _pobierajTylkoZeStatusami; }
            set
            {
                if (_pobierajTylkoZeStatusami == value)
                    return;
                _pobierajTylkoZeStatusami = value;
                OnPropertyChanged(ParametrPropertyChanged.PobierajTylkoZeStatusami);
            }
        }

        /// <summary>
        /// Starts as an empty list; reading it never yields null unless null is assigned or read
        /// back from the file.
        /// </summary>
        public List<StatusDokumentuSubiektNexo> PobierajTylkoZeStatusamiStatusy
        {
            get { return _pobierajTylkoZeStatusamiStatusy; }
            set
            {
                if (Equals(_pobierajTylkoZeStatusamiStatusy, value))
                    return;
                _pobierajTylkoZeStatusamiStatusy = value;
                OnPropertyChanged(ParametrPropertyChanged.PobierajTylkoZeStatusamiStatusy);
            }
        }

        public bool SzukajAdresuEmailWUwagach
        {
            get { return _szukajAdresuEmailWUwagach; }
            set
            {
                if (_szukajAdresuEmailWUwagach == value)
                    return;
                _szukajAdresuEmailWUwagach = value;
                OnPropertyChanged(ParametrPropertyChanged.SzukajAdresuEmailWUwagach);
            }
        }

        /// <summary>
        /// string.Equals(a, b) compares ordinal values and accepts null, so null to null raises
        /// nothing, but null to "" raises the event because they differ.
        /// </summary>
        public string SzukajAdresuEmailWUwagachRegex
        {
            get { return _szukajAdresuEmailWUwagachRegex; }
            set
            {
                if (string.Equals(_szukajAdresuEmailWUwagachRegex, value))
                    return;
                _szukajAdresuEmailWUwagachRegex = value;
                OnPropertyChanged(ParametrPropertyChanged.SzukajAdresuEmailWUwagachRegex);
            }
        }


        /// <summary>
        /// Starts false and is not set by the constructor.
        /// </summary>
        public bool FlTylkoKoncowe
        {
            get { return _flTylkoKoncowe; }
            set
            {
                if (_flTylkoKoncowe == value)
                    return;
                _flTylkoKoncowe = value;
                OnPropertyChanged(ParametrPropertyChanged.FlTylkoKoncowe);
            }
        }

        public bool SzukajAdresuEmailWPoluWlasnym
        {
            get { return _szukajAdresuEmailWPoluWlasnym; }
            set
            {
                if (_szukajAdresuEmailWPoluWlasnym == value)
                    return;
                _szukajAdresuEmailWPoluWlasnym = value;
                OnPropertyChanged(ParametrPropertyChanged.SzukajAdresuEmailWPoluWlasnym);
            }
        }

        /// <summary>
        /// The pattern is stored as given; nothing here checks that it is a valid expression, so a
        /// bad pattern is only found by whatever code uses it.
        /// </summary>
        public string SzukajAdresuEmailWPoluWlasnymRegex
        {
            get { return _szukajAdresuEmailWPoluWlasnymRegex; }
            set
            {
                if (string.Equals(_szukajAdresuEmailWPoluWlasnymRegex, value))
                    return;
                _szukajAdresuEmailWPoluWlasnymRegex = value;
                OnPropertyChanged(ParametrPropertyChanged.SzukajAdresuEmailWPoluWlasnymRegex);
            }
        }
        /// <summary>
        /// Holds PoleWlasneSubiektNexo items, while SzukajAdresuEmailWPoluWlasnym2Pola holds
        /// PoleWlasne2Nexo items, so the two searches keep separate lists and flags.
        /// </summary>
        public List<PoleWlasneSubiektNexo> PolaWlasneDoWyszukiwaniaAdresuEmail
        {
            get { return _polaWlasneDoWyszukiwaniaAdresuEmail; }
            set
            {
                if (Equals(_polaWlasneDoWyszukiwaniaAdresuEmail, value))
                    return;
                _polaWlasneDoWyszukiwaniaAdresuEmail = value;
                OnPropertyChanged(ParametrPropertyChanged.PolaWlasneDoWyszukiwaniaAdresuEmail);
            }
        }

        public bool SzukajAdresuEmailWPoluWlasnym2
        {
            get { return _szukajAdresuEmailWPoluWlasnym2; }
            set
            {
                if (_szukajAdresuEmailWPoluWlasnym2 == value)
                    return;
                _szukajAdresuEmailWPoluWlasnym2 = value;
                OnPropertyChanged(ParametrPropertyChanged.SzukajAdresuEmailWPoluWlasnym2);
            }
        }

        public string SzukajAdresuEmailWPoluWlasnym2Regex
        {
            get { return _szukajAdresuEmailWPoluWlasnym2Regex; }
            set
            {
                if (string.Equals(_szukajAdresuEmailWPoluWlasnym2Regex, value))
                    return;
                _szukajAdresuEmailWPoluWlasnym2Regex = value;
                OnPropertyChanged(ParametrPropertyChanged.SzukajAdresuEmailWPoluWlasnym2Regex);
            }
        }

        /// <summary>
        /// Reference comparison again: passing back the same list instance after editing it returns
        /// early with no event.
        /// </summary>
        public List<PoleWlasne2Nexo> SzukajAdresuEmailWPoluWlasnym2Pola
        {
            get { return _szukajAdresuEmailWPoluWlasnym2Pola; }
            set
            {
                if (Equals(_szukajAdresuEmailWPoluWlasnym2Pola, value))
                    return;
                _szukajAdresuEmailWPoluWlasnym2Pola = value;
                OnPropertyChanged(ParametrPropertyChanged.SzukajAdresuEmailWPoluWlasnym2Pola);
            }
        }
        
        public bool SzukajTelefonuWPoluWlasnym
        {
            get { return _szukajTelefonuWPoluWlasnym; }
            set
            {
                if (_szukajTelefonuWPoluWlasnym == value)
                    return;
                _szukajTelefonuWPoluWlasnym = value;
                OnPropertyChanged(ParametrPropertyChanged.SzukajTelefonuWPoluWlasnym);
            }
        }

        /// <summary>
        /// Starts null like the other pattern strings; a value of "" counts as a change from null.
        /// </summary>
        public string SzukajTelefonuWPoluWlasnymRegex
        {
            get { return _szukajTelefonuWPoluWlasnymRegex; }
            set
            {
                if (string.Equals(_szukajTelefonuWPoluWlasnymRegex, value))
                    return;
                _szukajTelefonuWPoluWlasnymRegex = value;
                OnPropertyChanged(ParametrPropertyChanged.SzukajTelefonuWPoluWlasnymRegex);
            }
        }

        public List<PoleWlasneSubiektNexo> PolaWlasneDoWyszukiwaniaTelefonu
        {
            get { return _polaWlasneDoWyszukiwaniaTelefonu; }
            set
            {
                if (Equals(_polaWlasneDoWyszukiwaniaTelefonu, value))
                    return;
                _polaWlasneDoWyszukiwaniaTelefonu = value;
                OnPropertyChanged(ParametrPropertyChanged.PolaWlasneDoWyszukiwaniaTelefonu);
            }
        }
        
        public bool SzukajTelefonuWPoluWlasnym2
        {
            get { return _szukajTelefonuWPoluWlasnym2; }
            set
            {
                if (_szukajTelefonuWPoluWlasnym2 == value)
                    return;
                _szukajTelefonuWPoluWlasnym2 = value;
                OnPropertyChanged(ParametrPropertyChanged.SzukajTelefonuWPoluWlasnym2);
            }
        }

        public string SzukajTelefonuWPoluWlasnym2Regex
        {
            get { return _szukajTelefonuWPoluWlasnym2Regex; }
            set
            {
                if (string.Equals(_szukajTelefonuWPoluWlasnym2Regex, value))
                    return;
                _szukajTelefonuWPoluWlasnym2Regex = value;
                OnPropertyChanged(ParametrPropertyChanged.SzukajTelefonuWPoluWlasnym2Regex);
            }
        }

        /// <summary>
        /// Last of the paired lists; created empty by the constructor, like the others.
        /// </summary>
        public List<PoleWlasne2Nexo> SzukajTelefonuWPoluWlasnym2Pola
        {
            get { return _szukajTelefonuWPoluWlasnym2Pola; }
            set
            {
                if (Equals(_szukajTelefonuWPoluWlasnym2Pola, value))
                    return;
                _szukajTelefonuWPoluWlasnym2Pola = value;
                OnPropertyChanged(ParametrPropertyChanged.SzukajTelefonuWPoluWlasnym2Pola);
            }
        }
        /// <summary>
        /// Starts false and, like every flag here, is saved and restored by Zapisz and Odczytaj.
        /// </summary>
        public bool WyswietlajPolaWlasne
        {
            get { return _wyswietlajPolaWlasne; }
            set
            {
                if (_wyswietlajPolaWlasne == value)
                    return;
                _wyswietlajPolaWlasne = value;
                OnPropertyChanged(ParametrPropertyChanged.WyswietlajPolaWlasne);
            }
        }

        #region instrukcje serializacji

        /// <summary>
        /// A null result from the deserializer is replaced by a new instance, so callers always get
        /// an object with the constructor defaults rather than null.
        /// </summary>
        public static ParametryImportuZSubiektaNexo Odczytaj()
        {
            var model = Serializacja.DeSerializeObject<ParametryImportuZSubiektaNexo>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
            return model ?? new ParametryImportuZSubiektaNexo();
        }

        /// <summary>
        /// Writes the whole instance, including WyborAdresu and the current contents of every list,
        /// under the same file name Odczytaj reads.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// field: applies NonSerialized to the event's hidden backing field, so formatters that
        /// honour it leave subscribers, such as views, out of the saved data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Takes ready-made event args; ParametrPropertyChanged supplies one
        /// PropertyChangedEventArgs per property, so no new args object is built for each change.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local keeps the null check and the call on the same delegate, even if
            // the last subscriber detaches between them on another thread.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
        #endregion


    }
}
