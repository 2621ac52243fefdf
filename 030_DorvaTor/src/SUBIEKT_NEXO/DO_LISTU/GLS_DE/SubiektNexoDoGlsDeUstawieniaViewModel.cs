/*
 * View model for editing the settings that the GLS DE conversion reads from a Subiekt nexo
 * document. The constructor restores the settings from the stored setting value when one exists,
 * and otherwise starts from a new settings object. It also loads the incoterm codes offered for
 * selection. Each command property opens a base-class configuration helper for one field, such as
 * a description, insurance, weight or package count, and writes the returned value back into the
 * current settings object. PrzedZapisem serializes the whole settings object to XML into the
 * setting value and persists it through the settings store for the given user.
 */
using DevExpress.Mvvm.Native;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.GLS_DE
{
    public class SubiektNexoDoGlsDeUstawieniaViewModel : UstawieniaPrzetwarzaniaNexoViewModelBase
    {
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private ISubiektNexoDefinicjePolWlasnych _polaWlasne;
        /// <summary>
        /// The settings store and the user id are used only in PrzedZapisem, to persist the edited
        /// setting.
        /// </summary>
        private IBazaUstawien _bazaUstawien;
        private int _idUzytkownika;

        public SubiektNexoDoGlsDeUstawieniaViewModel(IWindowService windowService, IMessageBoxService messageService,
            ISubiektNexoDefinicjePolWlasnych polaWlasne, IBazaUstawien bazaUstawien, Ustawienie ustawienie, int idUzytkownika)
            : base(windowService, messageService, polaWlasne, ustawienie)
        {
            _windowService = windowService;
            _messageService = messageService;
            _polaWlasne = polaWlasne;
            _bazaUstawien = bazaUstawien;
            _idUzytkownika = idUzytkownika;

            // An empty or whitespace stored value means nothing has been saved yet, so defaults
            // are used instead of decoding.
            if (!string.IsNullOrWhiteSpace(UstawienieBase.Wartosc))
            {
                Ustawienia = UstawienieBase.Dekoduj<SubiektNexoDoGlsDeUstawienia>();
            }
            else
            {
                Ustawienia = new SubiektNexoDoGlsDeUstawienia();
            }

            // The incoterm list is generated once per view model instance.
            DostepneKodyIncoterm = IncotermGlsDeGenerator.Get().ToObservableCollection();
        }

        private SubiektNexoDoGlsDeUstawienia _ustawienia;

        public SubiektNexoDoGlsDeUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Assigning the same object, or one equal to it, does nothing and raises no
                // notifications.
                if (object.Equals(_ustawienia, value))
                {
                    return;
                }
                _ustawienia = value;

                // Replacing the settings object also raises change notifications for every command
                // property, so bindings re-read them.
                OnPropertyChanged(() => Ubezpieczenie);
                OnPropertyChanged(() => ReferencjaListu);
                OnPropertyChanged(() => ReferencjaPaczki);
                OnPropertyChanged(() => UwagiPaczki);
                OnPropertyChanged(() => ReferencjaPobrania);
                OnPropertyChanged(() => UstawieniaWagi);
                OnPropertyChanged(() => UstawieniaLiczbyPaczek);
                OnPropertyChanged(() => Ustawienia);
            }
        }

        private ObservableCollection<IncotermGlsDe> _dostepneKodyIncoterm;

        public ObservableCollection<IncotermGlsDe> DostepneKodyIncoterm
        {
            get { return _dostepneKodyIncoterm; }
            set
            {
                if (object.Equals(_dostepneKodyIncoterm, value))
                {
                    return;
                }
                _dostepneKodyIncoterm = value;
                OnPropertyChanged(() => DostepneKodyIncoterm);
            }
        }

        public ICommand Ubezpieczenie
        {
            get
            {
                // Each read of this property builds a new RelayCommand, and the command can always
                // execute.
                return new RelayCommand(UbezpieczenieExecute, () => { return true; });
            }
        }

        public void UbezpieczenieExecute()
        {
            // The helper receives the current value and returns the value to keep. The result is
            // written into the existing Ustawienia object, so the Ustawienia setter and its
            // notifications are not involved.
            Ustawienia.Ubezpieczenie = KonfigurujUbezpieczenie(Ustawienia.Ubezpieczenie);
        }

        public ICommand ReferencjaListu
        {
            get
            {
                return new RelayCommand(ReferencjaListuExecute, () => { return true; });
            }
        }

        public void ReferencjaListuExecute()
        {
            // The text configured here is resolved per document by OpisNexoService and split at
            // ';' into the shipment references.
            Ustawienia.ReferencjeList = KonfigurujOpis(Ustawienia.ReferencjeList);
        }

        public ICommand ReferencjaPaczki
        {
            get
            {
                return new RelayCommand(ReferencjaPaczkiExecute, () => { return true; });
            }
        }

        public void ReferencjaPaczkiExecute()
        {
            // This description is resolved once per package, and every package receives the same
            // split references.
            Ustawienia.ReferencjePaczek = KonfigurujOpis(Ustawienia.ReferencjePaczek);
        }

        public ICommand UwagiPaczki
        {
            get
            {
                return new RelayCommand(UwagiPaczkiExecute, () => { return true; });
            }
        }

        public void UwagiPaczkiExecute()
        {
            // Package remarks are resolved from this description and copied unchanged to every
            // package.
            Ustawienia.UwagiPaczka = KonfigurujOpis(Ustawienia.UwagiPaczka);
        }

        public ICommand ReferencjaPobrania
        {
            get
            {
                return new RelayCommand(ReferencjaPobraniaExecute, () => { return true; });
            }
        }

        public void ReferencjaPobraniaExecute()
        {
            // This reference is sent with the first package's services whether or not a
            // cash-on-delivery amount applies.
            Ustawienia.ReferencjaPobrania = KonfigurujOpis(Ustawienia.ReferencjaPobrania);
        }

        public ICommand UstawieniaWagi
        {
            get
            {
                return new RelayCommand(UstawieniaWagiExecute, () => { return true; });
            }
        }

        public void UstawieniaWagiExecute()
        {
            // This value is used for every package's weight by WagaNexoService.
            Ustawienia.Waga = KonfigurujWage(Ustawienia.Waga);
        }

        public ICommand UstawieniaLiczbyPaczek
        {
            get
            {
                return new RelayCommand(UstawieniaLiczbyPaczekExecute, () => { return true; });
            }
        }

        public void UstawieniaLiczbyPaczekExecute()
        {
            // LiczbaPaczekNexoService resolves this value to decide how many packages the shipment
            // contains.
            Ustawienia.LiczbaPaczek = KonfigurujLiczbePaczek(Ustawienia.LiczbaPaczek);
        }

        public override bool PrzedZapisem()
        {
            // XML is written into the same Wartosc that the constructor later reads back with
            // Dekoduj, so both must stay compatible with SubiektNexoDoGlsDeUstawienia.
            // PrzedZapisem returns true after the store call.
            UstawienieBase.Wartosc = SerializacjaXml.SerializeObjectToString(Ustawienia);

            _bazaUstawien.AktualizujUstawienia(UstawienieBase, _idUzytkownika);
            return true;
        }
    }
}
