/*
 * Backs the settings screen for converting Subiekt nexo documents into DSV lists. On construction
 * it decodes the stored setting value, or starts from fresh defaults when that value is blank. It
 * also fills the package, product and payment choice lists from their enums. Each command opens a
 * configuration dialog from the base class for one settings entry and writes the result back into
 * Ustawienia. PrzedZapisem then serializes Ustawienia to XML into the stored setting and saves it
 * for the given user.
 */
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.DSV
{
    public class SubiektNexoDoDsvUstawieniaViewModel : UstawieniaPrzetwarzaniaNexoViewModelBase
    {
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private ISubiektNexoDefinicjePolWlasnych _polaWlasne;
        /// <summary>
        /// The settings store and the user id are used only by PrzedZapisem, to save the setting
        /// for that user.
        /// </summary>
        private IBazaUstawien _bazaUstawien;
        private int _idUzytkownika;

        public SubiektNexoDoDsvUstawieniaViewModel(IWindowService windowService, IMessageBoxService messageService, ISubiektNexoDefinicjePolWlasnych polaWlasne, IBazaUstawien bazaUstawien, DorvaTor.ModelSTD.USTAWIENIA.Ustawienie ustawienie, int idUzytkownika) : base(windowService, messageService, polaWlasne, ustawienie)
        {
            _windowService = windowService;
            _messageService = messageService;
            _polaWlasne = polaWlasne;
            _bazaUstawien = bazaUstawien;
            _idUzytkownika = idUzytkownika;

            // A null, empty or whitespace stored value means nothing was saved yet, so fresh
            // defaults are used instead of decoding.
            if (!string.IsNullOrWhiteSpace(this.UstawienieBase.Wartosc))
            {
                // dekoduj
                this.Ustawienia = this.UstawienieBase.Dekoduj<SubiektNexoDoDsvUstawienia>();
            }
            else
            {
                this.Ustawienia = new SubiektNexoDoDsvUstawienia();
            }
            // The choice lists are built once here from their enums, and replacing one later
            // raises its change notification.
            this.DostepneTypyPaczek = EnumExtension.GetObservableCollection<TypPaczkiDsvEnum>();
            this.DostepneTypyProduktow = EnumExtension.GetObservableCollection<ProduktDsvEnum>();
            this.DostepneTypyPlatnosci = EnumExtension.GetObservableCollection<TypIncotermDsvEnum>();
        }

        private SubiektNexoDoDsvUstawienia _ustawienia;
        /// <summary>
        /// Replacing the settings object also raises notifications for every command property, so
        /// bindings re-read them. Assigning an object that Object.Equals treats as equal does
        /// nothing.
        /// </summary>
        public SubiektNexoDoDsvUstawienia Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
                if (Object.Equals(_ustawienia, value))
                    return;
                _ustawienia = value;
                this.OnPropertyChanged(() => this.ReferencjaFaktury);
                this.OnPropertyChanged(() => this.ReferencjaZamowienia);
                this.OnPropertyChanged(() => this.UstawieniaWagi);
                this.OnPropertyChanged(() => this.UstawieniaWymiarow);
                this.OnPropertyChanged(() => this.UstawieniaLiczbyPaczek);
                this.OnPropertyChanged(() => this.OpisPrzesylki);
                this.OnPropertyChanged(() => this.Ustawienia);
            }
        }

        private ObservableCollection<TypPaczkiDsvEnum> _dostepneTypyPaczek;
        public ObservableCollection<TypPaczkiDsvEnum> DostepneTypyPaczek
        {
            get
            {
                return _dostepneTypyPaczek;
            }
            set
            {
                if (Object.Equals(_dostepneTypyPaczek, value))
                    return;
                _dostepneTypyPaczek = value;
                this.OnPropertyChanged(() => this.DostepneTypyPaczek);
            }
        }

        #region TypPlatnosci
        private ObservableCollection<TypIncotermDsvEnum> _dostepneTypyPlatnosci;
        public ObservableCollection<TypIncotermDsvEnum> DostepneTypyPlatnosci
        {
            get
            {
                return _dostepneTypyPlatnosci;
            }
            set
            {
                if (Object.Equals(_dostepneTypyPlatnosci, value))
                    return;
                _dostepneTypyPlatnosci = value;
                this.OnPropertyChanged(() => this.DostepneTypyPlatnosci);
            }
        }


        #endregion



        #region Produkt

        private ObservableCollection<ProduktDsvEnum> _dostepneTypyProduktow;
        public ObservableCollection<ProduktDsvEnum> DostepneTypyProduktow
        {
            get
            {
                return _dostepneTypyProduktow;
            }
            set
            {
                if (Object.Equals(_dostepneTypyProduktow, value))
                    return;
                _dostepneTypyProduktow = value;
                this.OnPropertyChanged(() => this.DostepneTypyProduktow);
            }
        }

        #endregion

        #region ReferencjaFaktury

        /// <summary>
        /// A new RelayCommand is created on every read of this getter, and it can always execute.
        /// </summary>
        public ICommand ReferencjaFaktury
        {
            get
            {
                return new RelayCommand(this.ReferencjaFakturyExecute, () => { return true; });
            }
        }

        public void ReferencjaFakturyExecute()
        {
            // The current configuration is passed in so the dialog starts from it, and the
            // returned one replaces only this entry. Ustawienia stays the same object, so its
            // setter does not run and raises no notifications.
            this.Ustawienia.ReferencjaFaktury = KonfigurujOpis(this.Ustawienia.ReferencjaFaktury);
        }
        #endregion

        #region ReferencjaZamowienia

        public ICommand ReferencjaZamowienia
        {
            get
            {
                return new RelayCommand(this.ReferencjaZamowieniaExecute, () => { return true; });
            }
        }

        public void ReferencjaZamowieniaExecute()
        {
            // Same flow as the invoice reference, applied to the order reference entry.
            this.Ustawienia.ReferencjaZamowienia = KonfigurujOpis(this.Ustawienia.ReferencjaZamowienia);
        }
        #endregion

        #region UstawieniaWagi

        public ICommand UstawieniaWagi
        {
            get
            {
                return new RelayCommand(this.UstawieniaWagiExecute, () => { return true; });
            }
        }

        public void UstawieniaWagiExecute()
        {
            // Whatever KonfigurujWage returns is written back, so the weight entry always holds
            // the dialog's result.
            var ustawienie = KonfigurujWage(this.Ustawienia.Waga);
            this.Ustawienia.Waga = ustawienie;
        }
        #endregion


        #region UstawieniaWymiarow

        public ICommand UstawieniaWymiarow
        {
            get
            {
                return new RelayCommand(this.UstawieniaWymiarowExecute, () => { return true; });
            }
        }

        public void UstawieniaWymiarowExecute()
        {
            // Dimensions follow the same pattern, and GetPaczki later reads this entry through
            // WymiaryNexoService.
            this.Ustawienia.Wymiary = KonfigurujWymiary(this.Ustawienia.Wymiary);
        }
        #endregion



        #region UstawieniaLiczbyPaczek

        public ICommand UstawieniaLiczbyPaczek
        {
            get
            {
                return new RelayCommand(this.UstawieniaLiczbyPaczekExecute, () => { return true; });
            }
        }

        public void UstawieniaLiczbyPaczekExecute()
        {
            // The package count entry is read at conversion time by LiczbaPaczekNexoService to
            // fill the single parcel's count.
            this.Ustawienia.LiczbaPaczek = KonfigurujLiczbePaczek(this.Ustawienia.LiczbaPaczek);
        }
        #endregion


        #region OpisPrzesylki

        public ICommand OpisPrzesylki
        {
            get
            {
                return new RelayCommand(this.OpisPrzesylkiExecute, () => { return true; });
            }
        }

        public void OpisPrzesylkiExecute()
        {
            // This entry becomes the parcel description at conversion time; the two reference
            // entries use the same description configurator.
            this.Ustawienia.OpisPrzesylki = KonfigurujOpis(this.Ustawienia.OpisPrzesylki);
        }
        #endregion




        /// <summary>
        /// Serialization must come first so the record handed to the store already carries the new
        /// XML value, and the store update then runs for the user given at construction. The method
        /// always returns true, so nothing here cancels the save.
        /// </summary>
        public override bool PrzedZapisem()
        {
            this.UstawienieBase.Wartosc = SerializacjaXml.SerializeObjectToString<SubiektNexoDoDsvUstawienia>(this.Ustawienia);

            this._bazaUstawien.AktualizujUstawienia(this.UstawienieBase, this._idUzytkownika);

            return true;

        }
    }
}
