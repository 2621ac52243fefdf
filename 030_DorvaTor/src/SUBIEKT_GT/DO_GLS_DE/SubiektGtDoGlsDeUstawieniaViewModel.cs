/*
 * Drives the GLS DE settings screen. The constructor loads the saved settings from a file and
 * fills the list of Incoterm codes to choose from. Each command passes one settings field to a
 * base-class configuration helper and stores the value it returns back into that field.
 * PrzedZapisem writes the whole settings object back through the same file store.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON;

namespace DorvaTor.SUBIEKT_GT.DO_GLS_DE
{
    public class SubiektGtDoGlsDeUstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        /// <summary>
        /// The same store is used for loading in the constructor and for saving in PrzedZapisem, so
        /// it must be assigned before the settings are read.
        /// </summary>
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        public SubiektGtDoGlsDeUstawieniaViewModel(IDefinicjePolWlasnychSubiektGt polaWlasne, IWindowService windowService, IMessageBoxService messageService, IBazaUstawienPlikowych bazaUstawienPlikowych)
            : base(polaWlasne, windowService, messageService)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            // The file name constant on the settings type picks which file is read; assigning
            // through the property raises every notification below.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoGlsDeUstawienia>(SubiektGtDoGlsDeUstawienia.NAZWA_PLIKU);

            DostepneKodyIncoterm = IncotermGlsDeGenerator.Get().ToObservableCollection();
        }

        private SubiektGtDoGlsDeUstawienia _ustawienia;
        public SubiektGtDoGlsDeUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Assigning the same or an equal object returns early, so no change notifications
                // are raised.
                if (Equals(_ustawienia, value))
                    return;
                _ustawienia = value;
                // The command properties are re-announced along with Ustawienia itself, so every
                // binding tied to this settings screen refreshes when the settings object is
                // replaced.
                NotifyPropertyChanged(() => UstawieniaReferencjaPaczki);
                NotifyPropertyChanged(() => UstawieniaReferencjaList);
                NotifyPropertyChanged(() => UstawieniaReferencjaPobrania);
                NotifyPropertyChanged(() => UstawieniaUwagiPaczka);
                NotifyPropertyChanged(() => UstawieniaLiczbaPaczek);
                NotifyPropertyChanged(() => UstawieniaWaga);
                NotifyPropertyChanged(() => UstawieniaUbezpieczenie);
                NotifyPropertyChanged(() => Ustawienia);
            }
        }

        private ObservableCollection<IncotermGlsDe> _dostepneKodyIncoterm;
        public ObservableCollection<IncotermGlsDe> DostepneKodyIncoterm
        {
            get { return _dostepneKodyIncoterm; }
            set
            {
                if (Equals(_dostepneKodyIncoterm, value))
                    return;
                _dostepneKodyIncoterm = value;
                NotifyPropertyChanged(() => DostepneKodyIncoterm);
            }
        }

        #region ICommands

        public ICommand UstawieniaReferencjaPaczki
        {
            get
            {
                // Each read of the getter builds a new RelayCommand. The action reads Ustawienia
                // when it runs, so it always edits the current settings object, and it can always
                // execute.
                return new RelayCommand(() =>
                {
                    // The current value goes to the base-class text helper, and whatever it
                    // returns replaces the stored value.
                    Ustawienia.ReferencjePaczki = KonfiguracjaAtrybutowTekst(Ustawienia.ReferencjePaczki);
                }, () => true);
            }
        }

        public ICommand UstawieniaReferencjaList
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.ReferencjeList = KonfiguracjaAtrybutowTekst(Ustawienia.ReferencjeList);
                }, () => true);
            }
        }

        public ICommand UstawieniaReferencjaPobrania
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.ReferencjaPobrania = KonfiguracjaAtrybutowTekst(Ustawienia.ReferencjaPobrania);
                }, () => true);
            }
        }

        public ICommand UstawieniaUwagiPaczka
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.UwawgiPaczka = KonfiguracjaAtrybutowTekst(Ustawienia.UwawgiPaczka);
                }, () => true);
            }
        }

        public ICommand UstawieniaLiczbaPaczek
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The package count uses the whole-number helper, not the text one.
                    Ustawienia.LiczbaPaczek = KonfiguracjaAtrybutowLiczbaCalkowita(Ustawienia.LiczbaPaczek);
                }, () => true);
            }
        }

        public ICommand UstawieniaWaga
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Weight and insurance below both use the real-number helper.
                    Ustawienia.Waga = KonfiguracjaAtrybutowLiczbaRzeczywista(Ustawienia.Waga);
                }, () => true);
            }
        }

        public ICommand UstawieniaUbezpieczenie
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.Ubezpieczenie = KonfiguracjaAtrybutowLiczbaRzeczywista(Ustawienia.Ubezpieczenie);
                }, () => true);
            }
        }
        #endregion

        /// <summary>
        /// Saves the settings before the base save continues. This method always returns true
        /// unless DoPliku throws.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
