using DorvaTor.Model;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_GT.DO_CZECH_LOGISTIC
{
    /// <summary>
    /// Model widoku ustawien subiektGt CzechLogistic
    /// </summary>
    public class SubiektGtDoCzechLogisticUstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        /// <summary>
        /// referencja bazy ustawien
        /// </summary>
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;

        /// <summary>
        /// ustawienia CzechLogistic
        /// </summary>
        private SubiektGtDoCzechLogisticUstawienia _ustawienia;

        /// <summary>
        /// dostepne typy paczek
        /// </summary>
        private ObservableCollection<TypPaczkiCzechLogistic> _dostepneTypyPaczek;

        /// <summary>
        /// konstruktor klasy modelu widoku ustawien subiektGt CzechLogistic
        /// </summary>
        public SubiektGtDoCzechLogisticUstawieniaViewModel(IDefinicjePolWlasnychSubiektGt subiekt, IWindowService windowService, IMessageBoxService messageService, SubiektGtDoCzechLogisticUstawienia ustawienia, IBazaUstawienPlikowych bazaUstawienPlikowych)
            : base(subiekt, windowService, messageService)
        {
            // The settings object is passed in by the caller instead of being read from file. It
            // must not be null, since every command reads and writes through it.
            Ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            // The parcel type list is filled from every value of the enum, so a new package type
            // appears in the list without changes here.
            DostepneTypyPaczek = EnumExtension.GetObservableCollection<TypPaczkiCzechLogistic>();
        }

        /// <summary>
        /// Ustawienia
        /// </summary>
        public SubiektGtDoCzechLogisticUstawienia Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
                // Assigning the same instance again is ignored, so no bindings are refreshed for
                // nothing.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                // Each command is built fresh on every read and captures the current settings, so
                // every command name is re-announced so that buttons bind to the new object.
                OnPropertyChanged(nameof(UstawieniaNumerZbioru));
                OnPropertyChanged(nameof(UstawieniaNumerReferencyjny));
                OnPropertyChanged(nameof(UstawieniaNumerZewnetrzny));
                OnPropertyChanged(nameof(UstawieniaNumerWz));
                OnPropertyChanged(nameof(UstawieniaUbezpieczenie));
                OnPropertyChanged(nameof(UstawieniaWaga));
                OnPropertyChanged(nameof(UstawieniaLiczbaPaczek));
                OnPropertyChanged(nameof(UstawieniaIdPunktuNadania));
                OnPropertyChanged(nameof(UstawieniaIdBiuraOdbioru));
                OnPropertyChanged(nameof(UstawieniaIdPunktuGeis));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<TypPaczkiCzechLogistic> DostepneTypyPaczek
        {
            get
            {
                return _dostepneTypyPaczek;
            }
            set
            {
                if (Equals(_dostepneTypyPaczek, value)) return;
                _dostepneTypyPaczek = value;
                OnPropertyChanged(nameof(DostepneTypyPaczek));
            }
        }

        /// <summary>
        /// komenda wyswietlajaca okno definicji atrybutu do reki - Ustawienia - NumerZbioru
        /// </summary>
        public ICommand UstawieniaNumerZbioru
        {
            get
            {
                // Each picker is limited to the attribute kind its field is read as in the
                // converter: text for numbers and ids, real for insurance and weight, integer for
                // the parcel count. A mismatch here would let the user pick an attribute the
                // converter cannot read in the expected type.
                return new RelayCommand(() => { Ustawienia.NumerZbioru = KonfiguracjaAtrybutowDokumentow(Ustawienia.NumerZbioru, RodzajAtrybutu.Tekst); }, () => { return true; });
            }
        }

        /// <summary>
        /// komenda wyswietlajaca okno definicji atrybutu do reki - Ustawienia - NumerReferencyjny
        /// </summary>
        public ICommand UstawieniaNumerReferencyjny
        {
            get
            {
                return new RelayCommand(() => { Ustawienia.NumerReferencyjny = KonfiguracjaAtrybutowDokumentow(Ustawienia.NumerReferencyjny, RodzajAtrybutu.Tekst); }, () => { return true; });
            }
        }

        /// <summary>
        /// komenda wyswietlajaca okno definicji atrybutu do reki - Ustawienia - NumerZewnetrzny
        /// </summary>
        public ICommand UstawieniaNumerZewnetrzny
        {
            get
            {
                return new RelayCommand(() => { Ustawienia.NumerZewnetrzny = KonfiguracjaAtrybutowDokumentow(Ustawienia.NumerZewnetrzny, RodzajAtrybutu.Tekst); }, () => { return true; });
            }
        }

        /// <summary>
        /// komenda wyswietlajaca okno definicji atrybutu do reki - Ustawienia - NumerWz
        /// </summary>
        public ICommand UstawieniaNumerWz
        {
            get
            {
                return new RelayCommand(() => { Ustawienia.NumerWZ = KonfiguracjaAtrybutowDokumentow(Ustawienia.NumerWZ, RodzajAtrybutu.Tekst); }, () => { return true; });
            }
        }

        /// <summary>
        /// komenda wyswietlajaca okno definicji atrybutu do reki - Ustawienia - Ubezpieczenie
        /// </summary>
        public ICommand UstawieniaUbezpieczenie
        {
            get
            {
                // Insurance is read as a real number, matching GetRzeczywista in the converter.
                return new RelayCommand(() => { Ustawienia.Ubezpieczenie = KonfiguracjaAtrybutowDokumentow(Ustawienia.Ubezpieczenie, ModelSTD.ATRYBUTY.ENUMS.RodzajAtrybutu.LiczbaRzeczywista); }, () => { return true; });
            }
        }

        /// <summary>
        /// komenda wyswietlajaca okno definicji atrybutu do reki - Ustawienia - Waga
        /// </summary>
        public ICommand UstawieniaWaga
        {
            get
            {
                return new RelayCommand(() => { Ustawienia.Waga = KonfiguracjaAtrybutowDokumentow(Ustawienia.Waga, RodzajAtrybutu.LiczbaRzeczywista); }, () => { return true; });
            }
        }

        /// <summary>
        /// komenda wyswietlajaca okno definicji atrybutu do reki - Ustawienia - LiczbaPaczek
        /// </summary>
        public ICommand UstawieniaLiczbaPaczek
        {
            get
            {
                // The parcel count must be an integer attribute, because the converter reads it
                // with GetCalkowita.
                return new RelayCommand(() => { Ustawienia.LiczbaPaczek = KonfiguracjaAtrybutowDokumentow(Ustawienia.LiczbaPaczek, RodzajAtrybutu.LiczbaCalkowita); }, () => { return true; });
            }
        }

        /// <summary>
        /// komenda wyswietlajaca okno definicji atrybutu do reki - Ustawienia - IdPunktuNadania
        /// </summary>
        public ICommand UstawieniaIdPunktuNadania
        {
            get
            {
                return new RelayCommand(() => { Ustawienia.IdPunktuNadania = KonfiguracjaAtrybutowDokumentow(Ustawienia.IdPunktuNadania, RodzajAtrybutu.Tekst); }, () => { return true; });
            }
        }

        /// <summary>
        /// komenda wyswietlajaca okno definicji atrybutu do reki - Ustawienia - IdBiuraOdbioru
        /// </summary>
        public ICommand UstawieniaIdBiuraOdbioru
        {
            get
            {
                return new RelayCommand(() => { Ustawienia.IdBiuraOdbioru = KonfiguracjaAtrybutowDokumentow(Ustawienia.IdBiuraOdbioru, RodzajAtrybutu.Tekst); }, () => { return true; });
            }
        }

        /// <summary>
        /// komenda wyswietlajaca okno definicji atrybutu do reki - Ustawienia - IdPunktuGeis
        /// </summary>
        public ICommand UstawieniaIdPunktuGeis
        {
            get
            {
                return new RelayCommand(() => { Ustawienia.IdPunktuGeis = KonfiguracjaAtrybutowDokumentow(Ustawienia.IdPunktuGeis, RodzajAtrybutu.Tekst); }, () => { return true; });
            }
        }

        /// <summary>
        /// zapisuje dane w widoku ustawien do modelu
        /// </summary>
        public override bool PrzedZapisem()
        {
            // Saving only writes the settings to file and always returns true, so no checks run
            // before the save.
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
