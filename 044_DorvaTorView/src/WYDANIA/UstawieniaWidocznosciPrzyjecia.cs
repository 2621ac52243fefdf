/*
 * Stores one panel width and seventeen bool flags as a settings object that announces each change
 * through PropertyChanged, so a bound view can follow edits live. Every property uses the same
 * pattern: the setter compares the incoming value with its backing field, returns if they are
 * equal, and otherwise stores the value and raises PropertyChanged with the property's own name.
 * The constructor sets the width to 200 and every flag to true. GetNazwaPliku supplies the file
 * name that the IUstawienieZapisywalneDoPliku side uses to identify these settings.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.View.WYDANIA
{
    /// <summary>
    /// [Serializable] opts the type into runtime formatters; the event's delegate field is excluded
    /// separately further down so subscribers are not pulled into a serialized copy.
    /// </summary>
    [Serializable]
    public class UstawieniaWidocznosciPrzyjecia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// Plain int with no range check, so 0 or negative widths are stored and announced like any
        /// other value. Example: at the default 200, assigning 200 raises nothing; assigning 250
        /// stores it and raises exactly one PropertyChanged carrying "SzerokoscPanelu".
        /// </summary>
        public int SzerokoscPanelu
        {
            get { return _szerokoscPanelu; }
            set
            {
                // The equality guard means a binding that writes back the value it just received
                // produces no second notification.
                if (_szerokoscPanelu == value)
                    return;
                _szerokoscPanelu = value;
                // nameof keeps the event argument in step with the property identifier if it is
                // renamed, since listeners match on that string.
                OnPropertyChange(new PropertyChangedEventArgs(nameof(SzerokoscPanelu)));
            }
        }

        /// <summary>
        /// Same change-only pattern as SzerokoscPanelu; each bool property below repeats it against
        /// its own backing field and raises only its own name.
        /// </summary>
        public bool SekcjaDokumenty
        {
            get { return _sekcjaDokumenty; }
            set
            {
                if (_sekcjaDokumenty == value)
                    return;
                _sekcjaDokumenty = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(SekcjaDokumenty)));
            }
        }

        public bool SekcjaStatusy
        {
            get { return _sekcjaStatusy; }
            set
            {
                if (_sekcjaStatusy == value)
                    return;
                _sekcjaStatusy = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(SekcjaStatusy)));
            }
        }

        public bool SekcjaWyszukaniaDokumentu
        {
            get { return _sekcjaWyszukaniaDokumentu; }
            set
            {
                // Single-line form of the same guard; behaviour matches the multi-line setters.
                if (_sekcjaWyszukaniaDokumentu == value) return;
                _sekcjaWyszukaniaDokumentu = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(SekcjaWyszukaniaDokumentu)));
            }
        }

        public bool SekcjaWyszukaniaNosnika
        {
            get { return _sekcjaWyszukaniaNosnika; }
            set
            {
                if (_sekcjaWyszukaniaNosnika == value) return;
                _sekcjaWyszukaniaNosnika = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(SekcjaWyszukaniaNosnika)));
            }
        }

        public bool PrzyciskImportuj
        {
            get { return _przyciskImportuj; }
            set
            {
                if (_przyciskImportuj == value) return;
                _przyciskImportuj = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(PrzyciskImportuj)));
            }
        }

        public bool SekcjaAutomatycznegoWyswietlaniaDokumentow
        {
            get { return _sekcjaAutomatycznegoWyswietlaniaDokumentow; }
            set
            {
                if (_sekcjaAutomatycznegoWyswietlaniaDokumentow == value) return;
                _sekcjaAutomatycznegoWyswietlaniaDokumentow = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(SekcjaAutomatycznegoWyswietlaniaDokumentow)));
            }
        }

        public bool PrzyciskWydaj
        {
            get { return _przyciskWydaj; }
            set
            {
                if (_przyciskWydaj == value)
                    return;
                _przyciskWydaj = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(PrzyciskWydaj)));
            }
        }

        public bool PrzyciskZmienStatus
        {
            get { return _przyciskZmienStatus; }
            set
            {
                if (_przyciskZmienStatus == value)
                    return;
                _przyciskZmienStatus = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(PrzyciskZmienStatus)));
            }
        }

        public bool PrzyciskUsunZbiorczo
        {
            get { return _przyciskUsunZbiorczo; }
            set
            {
                if (_przyciskUsunZbiorczo == value)
                    return;
                _przyciskUsunZbiorczo = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(PrzyciskUsunZbiorczo)));
            }
        }

        public bool PrzyciskOdsiezZbiorczo
        {
            // Expression-bodied getter, equivalent to the block getters above.
            get => _przyciskOdsiezZbiorczo;
            set
            {
                if (_przyciskOdsiezZbiorczo == value)
                    return;
                _przyciskOdsiezZbiorczo = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(PrzyciskOdsiezZbiorczo)));
            }
        }

        public bool MenuZmienStan
        {
            get => _menuZmienStan;
            set
            {
                // An unchanged value returns here, so no event is raised for a repeated
                // assignment.
                if (_menuZmienStan == value) return;
                _menuZmienStan = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(MenuZmienStan)));
            }
        }

        public bool MenuWydajNaOperatora
        {
            get => _menuWydajNaOperatora;
            set
            {
                if (_menuWydajNaOperatora == value) return;
                _menuWydajNaOperatora = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(MenuWydajNaOperatora)));
            }
        }

        public bool MenuUstawDoSynchronizacji
        {
            get => _menuUstawDoSynchronizacji;
            set
            {
                if (_menuUstawDoSynchronizacji == value) return;
                _menuUstawDoSynchronizacji = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(MenuUstawDoSynchronizacji)));
            }
        }

        public bool MenuUsun
        {
            get => _menuUsun;
            set
            {
                if (_menuUsun == value) return;
                _menuUsun = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(MenuUsun)));
            }
        }

        public bool MenuOdswiezDokument
        {
            get => _menuOdswiezDokument;
            set
            {
                if (_menuOdswiezDokument == value) return;
                _menuOdswiezDokument = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(MenuOdswiezDokument)));
            }
        }

        public bool MenuPodgladNosnikaDoDokumentu
        {
            get => _menuPodgladNosnikaDoDokumentu;
            set
            {
                if (_menuPodgladNosnikaDoDokumentu == value) return;
                _menuPodgladNosnikaDoDokumentu = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(MenuPodgladNosnikaDoDokumentu)));
            }
        }

        public bool MenuPodgladWeryfikacjiDokumentu
        {
            get => _menuPodgladWeryfikacjiDokumentu;
            set
            {
                if (_menuPodgladWeryfikacjiDokumentu == value) return;
                _menuPodgladWeryfikacjiDokumentu = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(MenuPodgladWeryfikacjiDokumentu)));
            }
        }

        /// <summary>
        /// Backing fields start at 0 and false until the constructor assigns defaults; they are
        /// what each setter's guard compares against.
        /// </summary>
        private int _szerokoscPanelu;
        private bool _sekcjaDokumenty;
        private bool _sekcjaStatusy;
        private bool _sekcjaWyszukaniaDokumentu;
        private bool _sekcjaWyszukaniaNosnika;
        private bool _przyciskImportuj;
        private bool _sekcjaAutomatycznegoWyswietlaniaDokumentow;
        private bool _przyciskWydaj;
        private bool _przyciskZmienStatus;
        private bool _przyciskUsunZbiorczo;
        private bool _przyciskOdsiezZbiorczo;
        private bool _menuZmienStan;
        private bool _menuWydajNaOperatora;
        private bool _menuUsun;
        private bool _menuOdswiezDokument;
        private bool _menuPodgladNosnikaDoDokumentu;
        private bool _menuPodgladWeryfikacjiDokumentu;
        private bool _menuUstawDoSynchronizacji;

        /// <summary>
        /// Static and shared by all instances; it is public and not readonly, so reassigning it
        /// changes what GetNazwaPliku returns for every instance.
        /// </summary>
        public static string NAZWA_PLIKU = "UstawieniaWidocznosciPrzyjecia.xml";

        /// <summary>
        /// The defaults go through the setters. Each assignment passes the guard because the fields
        /// start at false or 0, but PropertyChanged is still null at this point, so no handler
        /// runs. If a deserializer calls this parameterless constructor and then sets only the
        /// values found in the file, as XmlSerializer does, any setting missing from the file keeps
        /// these defaults.
        /// </summary>
        public UstawieniaWidocznosciPrzyjecia()
        {
            SzerokoscPanelu = 200;
            SekcjaDokumenty = true;
            SekcjaStatusy = true;
            SekcjaWyszukaniaDokumentu = true;
            SekcjaWyszukaniaNosnika = true;
            PrzyciskImportuj = true;
            SekcjaAutomatycznegoWyswietlaniaDokumentow = true;
            PrzyciskWydaj = true;
            PrzyciskZmienStatus = true;
            PrzyciskUsunZbiorczo = true;
            PrzyciskOdsiezZbiorczo = true;

            // Menu flags default to true just like the sections and buttons, so a fresh instance
            // has nothing switched off.
            MenuZmienStan = true;
            MenuWydajNaOperatora = true;
            MenuUsun = true;
            MenuOdswiezDokument = true;

            MenuPodgladNosnikaDoDokumentu = true;
            MenuPodgladWeryfikacjiDokumentu = true;
            MenuUstawDoSynchronizacji = true;
        }


        #region IUstawienieZapisywalneDoPliku

        /// <summary>
        /// The field: target puts NonSerialized on the delegate field behind the event, so attached
        /// handlers are skipped when a formatter that honours [Serializable] writes this object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The ?. operator reads the handler list once and skips the call when it is empty, so
        /// raising an event with no subscribers does nothing instead of throwing. Every setter
        /// routes through here.
        /// </summary>
        protected void OnPropertyChange(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Implements IUstawienieZapisywalneDoPliku by returning the current static NAZWA_PLIKU, so
        /// all instances report the same file name.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        #endregion
    }
}
