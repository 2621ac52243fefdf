/*
 * Backs the settings screen for turning Subiekt nexo documents into Świat Przesyłek shipments. The
 * constructor decodes the stored settings record into a typed object and loads the pickup-type
 * choices from their enum. Each command runs a base-class configuration helper on one settings
 * field and writes the result back into that field. On save, the typed settings are serialized to
 * XML into the base record, and the record is sent to the settings store for the user given at
 * construction.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.SWIAT_PRZESYLEK
{
    public class SubiektNexoDoSwiatPrzesylekUstawieniaViewModel : UstawieniaPrzetwarzaniaNexoViewModelBase
    {
        private IBazaUstawien _bazaUstawien;
        private int _idUzytkownika;
        private SubiektNexoDoSwiatPrzesylekUstawienia _ustawienia;
        private ObservableCollection<RodzajPodjeciaSwiatPrzesylek> _dostepneRodzajePodjecie;

        public SubiektNexoDoSwiatPrzesylekUstawieniaViewModel(IWindowService windowService, IMessageBoxService messageService, ISubiektNexoDefinicjePolWlasnych polaWlasne, Ustawienie ustawienie, IBazaUstawien bazaUstawien, int idUzytkownika) : base(windowService, messageService, polaWlasne, ustawienie)
        {
            _bazaUstawien = bazaUstawien;
            _idUzytkownika = idUzytkownika;

            // The pickup-type list is built from every value of the RodzajPodjeciaSwiatPrzesylek
            // enum.
            DostepneRodzajePodjecie = EnumExtension.GetObservableCollection<RodzajPodjeciaSwiatPrzesylek>();
            // This assignment goes through the property setter, so change notifications are raised
            // for the decoded settings.
            Ustawienia = ustawienie.Dekoduj<SubiektNexoDoSwiatPrzesylekUstawienia>();
        }

        public SubiektNexoDoSwiatPrzesylekUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Assigning the same reference raises no notifications.
                if (_ustawienia == value)
                    return;

                _ustawienia = value;
                // Every command property is re-raised along with Ustawienia itself, so bound
                // controls read them again after the settings object is replaced.
                OnPropertyChanged(nameof(UstawieniaLiczbaPaczek));
                OnPropertyChanged(nameof(UstawieniaWagi));
                OnPropertyChanged(nameof(UstawieniaWymiarow));
                OnPropertyChanged(nameof(UstawieniaReferencji));
                OnPropertyChanged(nameof(UstawieniaZawartosci));
                OnPropertyChanged(nameof(UstawieniaWartosci));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<RodzajPodjeciaSwiatPrzesylek> DostepneRodzajePodjecie
        {
            get { return _dostepneRodzajePodjecie; }
            set
            {
                if (_dostepneRodzajePodjecie == value)
                    return;

                _dostepneRodzajePodjecie = value;
                OnPropertyChanged(nameof(DostepneRodzajePodjecie));
            }
        }

        /// <summary>
        /// Each command getter builds a new RelayCommand on every read, and that command can always
        /// execute; its action passes the current field value to a base helper and stores whatever
        /// the helper returns.
        /// </summary>
        public ICommand UstawieniaLiczbaPaczek
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.LiczbaPaczek = KonfigurujLiczbePaczek(Ustawienia.LiczbaPaczek);
                }, () => true);
            }
        }
        public ICommand UstawieniaWagi
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.Waga = KonfigurujWage(Ustawienia.Waga);
                }, () => true);
            }
        }
        public ICommand UstawieniaWymiarow
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.Wymiary = KonfigurujWymiary(Ustawienia.Wymiary);
                }, () => true);
            }
        }
        public ICommand UstawieniaReferencji
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The reference and the contents both use the same description helper,
                    // KonfigurujOpis.
                    Ustawienia.Referencja = KonfigurujOpis(Ustawienia.Referencja);
                }, () => true);
            }
        }
        public ICommand UstawieniaZawartosci
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.Zawartosc = KonfigurujOpis(Ustawienia.Zawartosc);
                }, () => true);
            }
        }
        public ICommand UstawieniaWartosci
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The value field is configured with the insurance helper.
                    Ustawienia.Wartosc = KonfigurujUbezpieczenie(Ustawienia.Wartosc);
                }, () => true);
            }
        }

        public override bool PrzedZapisem()
        {
            // The serialized XML replaces the record's previous value before the store update, and
            // the method then returns true whatever the update did.
            UstawienieBase.Wartosc = SerializacjaXml.SerializeObjectToString(Ustawienia);
            // The update is saved under the user id given to the constructor.
            _bazaUstawien.AktualizujUstawienia(UstawienieBase, _idUzytkownika);
            return true;
        }
    }
}
