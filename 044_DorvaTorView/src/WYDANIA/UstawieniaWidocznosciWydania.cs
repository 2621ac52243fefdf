/*
 * Stores one panel width and twenty-five bool flags for UstawieniaWidocznosciWydania, covering
 * sections, buttons and menu entries, including the ones for scenarios, groups and automatic
 * document fetching. Each property's setter compares the new value with its backing field, returns
 * when they are equal, and otherwise stores the value and raises PropertyChanged with the
 * property's name, so bound controls react only to real changes. The constructor sets the width to
 * 200 and every flag to true, and GetNazwaPliku returns a class-wide file name through the
 * IUstawienieZapisywalneDoPliku contract. Any number of properties can be changed in any order,
 * since no setter reads another property.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.View.WYDANIA
{
    /// <summary>
    /// Marked for runtime serialization; the PropertyChanged delegate field is kept out of it
    /// separately below, so only the settings values are part of a serialized copy.
    /// </summary>
    [Serializable]
    public class UstawieniaWidocznosciWydania : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// No bounds are enforced: 0 or a negative width is accepted and announced. Example: with
        /// the default 200, setting 200 is silently ignored, while setting 320 stores it and raises
        /// one event named "SzerokoscPanelu".
        /// </summary>
        public int SzerokoscPanelu
        {
            get { return _szerokoscPanelu; }
            set
            {
                // Returning on an equal value stops redundant notifications, including when a
                // two-way binding writes back what it just read.
                if (_szerokoscPanelu == value)
                    return;
                _szerokoscPanelu = value;
                // nameof ties the event text to the property identifier, which is the string WPF
                // bindings compare against.
                OnPropertyChange(new PropertyChangedEventArgs(nameof(SzerokoscPanelu)));
            }
        }

        /// <summary>
        /// Same guarded-setter pattern as SzerokoscPanelu; every bool property in the class follows
        /// it with its own backing field and its own event name.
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

        /// <summary>
        /// Scenario section flag; like the others it only stores and announces the value, with no
        /// dependency on the scenario button or menu flags.
        /// </summary>
        public bool SekcjaScenariusze
        {
            get { return _sekcjaScenariusze; }
            set
            {
                if (_sekcjaScenariusze == value)
                    return;
                _sekcjaScenariusze = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(SekcjaScenariusze)));
            }
        }

        public bool SekcjaWyszukaniaDokumentu
        {
            get { return _sekcjaWyszukaniaDokumentu; }
            set
            {
                // Compact one-line guard; identical in effect to the multi-line form above.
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

        /// <summary>
        /// Name used exactly as declared; it is also the string raised in PropertyChanged, so
        /// bindings must use this spelling.
        /// </summary>
        public bool AutoamtycznePobieranieDokumentow
        {
            get => _autoamtycznePobieranieDokumentow;
            // Same guard, store and raise sequence as the other setters despite the different
            // brace layout.
            set {
                if (_autoamtycznePobieranieDokumentow == value) return;
                _autoamtycznePobieranieDokumentow = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(AutoamtycznePobieranieDokumentow)));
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

        /// <summary>
        /// Raises "PrzyciskOdswiezZbiorczo", so XAML bindings must use this exact name.
        /// </summary>
        public bool PrzyciskOdswiezZbiorczo
        {
            get { return _przyciskOdswiezZbiorczo; }
            set
            {
                if (_przyciskOdswiezZbiorczo == value)
                    return;
                _przyciskOdswiezZbiorczo = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(PrzyciskOdswiezZbiorczo)));
            }
        }

        /// <summary>
        /// Three scenario button flags follow: PrzyciskWybierzScenariusz, PrzyciskWyznaczScenariusz
        /// and PrzyciskUsunScenariusz, each independent of the others.
        /// </summary>
        public bool PrzyciskWybierzScenariusz
        {
            get { return _przyciskWybierzScenariusz; }
            set
            {
                if (_przyciskWybierzScenariusz == value)
                    return;
                _przyciskWybierzScenariusz = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(PrzyciskWybierzScenariusz)));
            }
        }

        public bool PrzyciskWyznaczScenariusz
        {
            get { return _przyciskWyznaczScenariusz; }
            set
            {
                if (_przyciskWyznaczScenariusz == value)
                    return;
                _przyciskWyznaczScenariusz = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(PrzyciskWyznaczScenariusz)));
            }
        }

        public bool PrzyciskUsunScenariusz
        {
            get { return _przyciskUsunScenariusz; }
            set
            {
                if (_przyciskUsunScenariusz == value)
                    return;
                _przyciskUsunScenariusz = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(PrzyciskUsunScenariusz)));
            }
        }

        /// <summary>
        /// Menu flags from here on use the same change-only setter; turning one off does not affect
        /// its matching button flag.
        /// </summary>
        public bool MenuZmienStan
        {
            get { return _menuZmienStan; }
            set
            {
                if (_menuZmienStan == value)
                    return;
                _menuZmienStan = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(MenuZmienStan)));
            }
        }

        public bool MenuZmienScenariusz
        {
            get { return _menuZmienScenariusz; }
            set
            {
                if (_menuZmienScenariusz == value) return;
                _menuZmienScenariusz = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(MenuZmienScenariusz)));
            }
        }

        public bool MenuWyznaczScenariusz
        {
            get { return _menuWyznaczScenariusz; }
            set
            {
                if (_menuWyznaczScenariusz == value) return;
                _menuWyznaczScenariusz = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(MenuWyznaczScenariusz)));
            }
        }

        public bool MenuUsunScenariusz
        {
            get { return _menuUsunScenariusz; }
            set
            {
                if (_menuUsunScenariusz == value) return;
                _menuUsunScenariusz = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(MenuUsunScenariusz)));
            }
        }

        public bool MenuWydajNaOperatora
        {
            // Expression-bodied getter, equivalent to the block getters above.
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

        /// <summary>
        /// The event string is "MenuPodgladWeryfikacjiDoDokumentu", which is what bindings must
        /// match.
        /// </summary>
        public bool MenuPodgladWeryfikacjiDoDokumentu
        {
            get => _menuPodgladWeryfikacjiDoDokumentu;
            set
            {
                if (_menuPodgladWeryfikacjiDoDokumentu == value) return;
                _menuPodgladWeryfikacjiDoDokumentu = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(MenuPodgladWeryfikacjiDoDokumentu)));
            }
        }

        /// <summary>
        /// Raises its name only on a real change, like the others; defaults to true in the
        /// constructor.
        /// </summary>
        public bool MenuWyswietlGrupy
        {
            get => _menuWyswietlGrupy;
            set
            {
                if (_menuWyswietlGrupy == value) return;
                _menuWyswietlGrupy = value;
                OnPropertyChange(new PropertyChangedEventArgs(nameof(MenuWyswietlGrupy)));
            }
        }

        /// <summary>
        /// All backing fields start at 0 or false until the constructor runs; each setter's guard
        /// compares against these.
        /// </summary>
        private int _szerokoscPanelu;
        private bool _sekcjaDokumenty;
        private bool _sekcjaStatusy;
        private bool _sekcjaScenariusze;
        private bool _sekcjaWyszukaniaDokumentu;
        private bool _sekcjaWyszukaniaNosnika;
        private bool _przyciskImportuj;
        private bool _autoamtycznePobieranieDokumentow;
        private bool _przyciskWydaj;
        private bool _przyciskZmienStatus;
        private bool _przyciskUsunZbiorczo;
        private bool _przyciskOdswiezZbiorczo;
        private bool _przyciskWybierzScenariusz;
        private bool _przyciskWyznaczScenariusz;
        private bool _przyciskUsunScenariusz;
        private bool _menuZmienStan;
        private bool _menuZmienScenariusz;
        private bool _menuWyznaczScenariusz;
        private bool _menuUsunScenariusz;
        private bool _menuWydajNaOperatora;
        private bool _menuUsun;
        private bool _menuOdswiezDokument;
        private bool _menuPodgladNosnikaDoDokumentu;
        private bool _menuPodgladWeryfikacjiDoDokumentu;
        private bool _menuUstawDoSynchronizacji;
        private bool _menuWyswietlGrupy;

        /// <summary>
        /// Class-wide and writable from outside; GetNazwaPliku reads it at call time, so a
        /// reassignment affects every instance.
        /// </summary>
        public static string NAZWA_PLIKU = "UstawieniaWidocznosciWydania.xml";

        /// <summary>
        /// Assignments go through the setters, so each one passes the guard (the fields hold false
        /// or 0), but no handler can be attached yet and PropertyChanged stays null, so no events
        /// are delivered. A deserializer that first calls this constructor and then sets only the
        /// values present in the file, as XmlSerializer does, leaves any missing setting at these
        /// defaults.
        /// </summary>
        public UstawieniaWidocznosciWydania()
        {
            SzerokoscPanelu = 200;
            SekcjaDokumenty = true;
            SekcjaStatusy = true;
            SekcjaScenariusze = true;

            SekcjaWyszukaniaDokumentu = true;
            SekcjaWyszukaniaNosnika = true;

            // All button flags start enabled, as do the sections above and the menus below.
            PrzyciskImportuj = true;
            AutoamtycznePobieranieDokumentow = true;
            PrzyciskWydaj = true;
            PrzyciskZmienStatus = true;
            PrzyciskUsunZbiorczo = true;
            PrzyciskOdswiezZbiorczo = true;
            PrzyciskWybierzScenariusz = true;
            PrzyciskWyznaczScenariusz = true;
            PrzyciskUsunScenariusz = true;

            MenuZmienStan = true;
            MenuZmienScenariusz = true;
            MenuWyznaczScenariusz = true;
            MenuUsunScenariusz = true;
            MenuWydajNaOperatora = true;
            MenuUsun = true;
            MenuOdswiezDokument = true;

            MenuPodgladNosnikaDoDokumentu = true;
            MenuPodgladWeryfikacjiDoDokumentu = true;
            MenuUstawDoSynchronizacji = true;
            MenuWyswietlGrupy = true;
        }


        #region IUstawienieZapisywalneDoPliku

        /// <summary>
        /// NonSerialized on the event's backing delegate keeps subscribers such as views and view
        /// models out of any formatter output for this object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call reads the delegate once, so raising with no subscribers is a
        /// no-op rather than a NullReferenceException; it is the single path every setter uses.
        /// </summary>
        protected void OnPropertyChange(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Fulfils IUstawienieZapisywalneDoPliku by returning the shared static name, so two
        /// instances always report the same file.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        #endregion
    }
}
