/*
 * Edits the DHL24 conversion settings held in one stored setting. The constructor decodes the
 * setting's Wartosc, or starts from defaults when it is blank, and loads the service and package
 * type choices from their enums. Four commands pass the comment, content, weight and dimension
 * parts to the base class configuration helpers and store what they return. PrzedZapisem
 * serializes the settings back to XML in the same Wartosc and saves them for the user.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.DHL
{
    public class SubiektNexoDoDhl24UstawieniaViewModel : UstawieniaPrzetwarzaniaNexoViewModelBase
    {
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly ISubiektNexoDefinicjePolWlasnych _polaWlasne;
        /// <summary>
        /// These two fields are used by PrzedZapisem to save the setting under this user.
        /// </summary>
        private readonly IBazaUstawien _bazaUstawien;
        private readonly int _idUzytkownika;

        public SubiektNexoDoDhl24UstawieniaViewModel(IWindowService windowService, IMessageBoxService messageService, ISubiektNexoDefinicjePolWlasnych polaWlasne,
            IBazaUstawien bazaUstawien, ModelSTD.USTAWIENIA.Ustawienie ustawienie, int idUzytkownika) 
            : base(windowService, messageService, polaWlasne, ustawienie)
        {
            _windowService = windowService;
            _messageService = messageService;
            _polaWlasne = polaWlasne;
            _bazaUstawien = bazaUstawien;
            _idUzytkownika = idUzytkownika;

            // A null, empty or whitespace Wartosc means there is nothing to decode, so a new
            // default settings object is used instead.
            if (!string.IsNullOrWhiteSpace(UstawienieBase.Wartosc))
            {
                Ustawienia = UstawienieBase.Dekoduj<SubiektNexoDoDhl24Ustawienia>();
            }
            else
            {
                Ustawienia = new SubiektNexoDoDhl24Ustawienia();
            }
            
            // The choices come from TypUslugiDhl24 and TypPaczkiDhl24 through
            // EnumExtension.GetObservableCollection.
            DostepneUslugi = EnumExtension.GetObservableCollection<TypUslugiDhl24>();
            DostepneTypyPaczek = EnumExtension.GetObservableCollection<TypPaczkiDhl24>();
        }

        private SubiektNexoDoDhl24Ustawienia _ustawienia;
        private ObservableCollection<TypUslugiDhl24> _dostepneUslugi;
        private ObservableCollection<TypPaczkiDhl24> _dostepneTypyPaczek;

        /// <summary>
        /// The setter also raises change notices for the four command properties, so bound controls
        /// fetch them again. Equals stops notices when the same instance is assigned again.
        /// </summary>
        public SubiektNexoDoDhl24Ustawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                    return;
                _ustawienia = value;
                RaisePropertyChanged(nameof(UstawieniaKomentarz));
                RaisePropertyChanged(nameof(UstawieniaZawartosc));
                RaisePropertyChanged(nameof(UstawieniaWagi));
                RaisePropertyChanged(nameof(UstawieniaWymiarow));
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<TypUslugiDhl24> DostepneUslugi
        {
            get { return _dostepneUslugi; }
            set
            {
                if (Equals(_dostepneUslugi, value))
                    return;
                _dostepneUslugi = value;
                RaisePropertyChanged(nameof(DostepneUslugi));
            }
        }

        public ObservableCollection<TypPaczkiDhl24> DostepneTypyPaczek
        {
            get { return _dostepneTypyPaczek; }
            set
            {
                if (Equals(_dostepneTypyPaczek, value))
                    return;
                _dostepneTypyPaczek = value;
                RaisePropertyChanged(nameof(DostepneTypyPaczek));
            }
        }
        /// <summary>
        /// Each read builds a new RelayCommand, and the command can always execute.
        /// </summary>
        public ICommand UstawieniaKomentarz => new RelayCommand(UstawieniaKomentarzExecute, CanUstawieniaKomentarzExecute);
        public bool CanUstawieniaKomentarzExecute() => true;

        /// <summary>
        /// The current comment configuration goes to KonfigurujOpis, and its result replaces the
        /// old one on the same Ustawienia instance.
        /// </summary>
        public void UstawieniaKomentarzExecute()
        {
            Ustawienia.Komentarz = KonfigurujOpis(Ustawienia.Komentarz);
        }

        public ICommand UstawieniaZawartosc => new RelayCommand(UstawieniaZawartoscExecute, CanUstawieniaZawartoscExecute);
        public bool CanUstawieniaZawartoscExecute() => true;

        public void UstawieniaZawartoscExecute()
        {
            // Same flow as the comment command, applied to the content description.
            Ustawienia.Zawartosc = KonfigurujOpis(Ustawienia.Zawartosc);
        }

        public ICommand UstawieniaWagi => new RelayCommand(UstawieniaWagiExecute, CanUstawieniaWagiExecute);
        public bool CanUstawieniaWagiExecute() => true;

        public void UstawieniaWagiExecute()
        {
            // KonfigurujWage receives the current weight configuration and its result replaces it.
            Ustawienia.Waga = KonfigurujWage(Ustawienia.Waga);
        }

        public ICommand UstawieniaWymiarow => new RelayCommand(UstawieniaWymiarowExecute, CanUstawieniaWymiarowExecute);
        public bool CanUstawieniaWymiarowExecute() => true;

        public void UstawieniaWymiarowExecute()
        {
            // KonfigurujWymiary receives the current dimension configuration and its result
            // replaces it.
            Ustawienia.Wymiary = KonfigurujWymiary(Ustawienia.Wymiary);
        }

        /// <summary>
        /// Wartosc must be written before AktualizujUstawienia so that the saved record carries the
        /// edited settings. The constructor later decodes this same value. The method always
        /// returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            UstawienieBase.Wartosc = SerializacjaXml.SerializeObjectToString<SubiektNexoDoDhl24Ustawienia>(Ustawienia);
            _bazaUstawien.AktualizujUstawienia(UstawienieBase, _idUzytkownika);
            return true;
        }
    }
}
