/*
 * View model for the settings that turn Subiekt nexo documents into JAS shipments. The constructor
 * decodes the stored value into SubiektNexoDoJasUstawienia, or starts from defaults when nothing
 * is stored. It then loads the available parcel types from the current profile and rebinds the
 * saved parcel type to one of them. Commands hand parts of the settings to the base class's
 * configuration helpers and write the results back. PrzedZapisem serialises the settings to XML
 * and stores them for the given user through the settings store.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DevExpress.Mvvm.Native;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.JAS
{
    public class SubiektNexoDoJasUstawieniaViewModel : UstawieniaPrzetwarzaniaNexoViewModelBase
    {
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private ISubiektNexoDefinicjePolWlasnych _polaWlasne;
        private IBazaUstawien _bazaUstawien;
        /// <summary>
        /// This id is passed to AktualizujUstawienia when the settings are saved.
        /// </summary>
        private int _idUzytkownika;
        private SubiektNexoDoJasUstawienia _ustawienia;
        private ObservableCollection<TypPaczkiJas> _dostepneTypyPaczek;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public SubiektNexoDoJasUstawieniaViewModel(IWindowService windowService, IMessageBoxService messageService, ISubiektNexoDefinicjePolWlasnych polaWlasne, IBazaUstawien bazaUstawien, Ustawienie ustawienie, int idUzytkownika)
            : base(windowService, messageService, polaWlasne, ustawienie)
        {
            _windowService = windowService;
            _messageService = messageService;
            _polaWlasne = polaWlasne;
            _bazaUstawien = bazaUstawien;
            _idUzytkownika = idUzytkownika;

            // A null, empty or whitespace-only stored value counts as no saved settings, and a
            // fresh default object is used instead.
            if (!String.IsNullOrWhiteSpace(UstawienieBase.Wartosc))
            {
                Ustawienia = UstawienieBase.Dekoduj<SubiektNexoDoJasUstawienia>();
            }
            else
            {
                Ustawienia = new SubiektNexoDoJasUstawienia();
            }

            // The parcel types come from the setting kind SubiektNexoDoJasFbg of the current
            // profile, not from the setting being edited here.
            var typyPaczekJasContainer = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<TypyPaczekJasContainer>(RodzajUstawienia.SubiektNexoDoJasFbg);
            DostepneTypyPaczek = typyPaczekJasContainer.DostepneTypy.ToObservableCollection();
            if (Ustawienia.TypPaczki != null)
            {
                // The parcel type is replaced by the list item with the same Id, so the chosen
                // value is one of the objects in DostepneTypyPaczek. If no Id matches,
                // FirstOrDefault returns null and the saved choice is cleared.
                Ustawienia.TypPaczki = DostepneTypyPaczek.FirstOrDefault(x => x.Id == Ustawienia.TypPaczki.Id);
            }
        }

        /// <summary>
        /// Ustawienia
        /// </summary>
        public SubiektNexoDoJasUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Assigning the same object again returns early and raises no notifications.
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
                // Each command property builds its RelayCommand in its getter, so raising these
                // notifications makes bindings fetch fresh commands for the new settings object.
                OnPropertyChanged(nameof(UstawieniaRodzajTowarow));
                OnPropertyChanged(nameof(UstawieniaUwagi));
                OnPropertyChanged(nameof(UstawieniaWagi));
                OnPropertyChanged(nameof(UstawieniaWymiarow));
            }
        }

        /// <summary>
        /// DostepneTypyPaczek
        /// </summary>
        public ObservableCollection<TypPaczkiJas> DostepneTypyPaczek
        {
            // Filled once in the constructor from the profile's parcel types.
            get => _dostepneTypyPaczek;
            set
            {
                if (Equals(_dostepneTypyPaczek, value))
                {
                    return;
                }

                _dostepneTypyPaczek = value;
                OnPropertyChanged(nameof(DostepneTypyPaczek));
            }
        }

        /// <summary>
        /// UstawieniaRodzajTowarow
        /// </summary>
        public ICommand UstawieniaRodzajTowarow
        {
            get
            {
                // Every read returns a new command that can always run.
                return new RelayCommand(UstawieniaRodzajTowarowExecute, () => true);
            }
        }

        /// <summary>
        /// UstawieniaRodzajTowarowExecute
        /// </summary>
        public void UstawieniaRodzajTowarowExecute()
        {
            // The current description settings are handed to the base class's KonfigurujOpis, and
            // whatever it returns replaces them.
            Ustawienia.RodzajTowarow = KonfigurujOpis(Ustawienia.RodzajTowarow);
        }

        /// <summary>
        /// UstawieniaUwagi
        /// </summary>
        public ICommand UstawieniaUwagi
        {
            get
            {
                return new RelayCommand(UstawieniaUwagiExecute, () => true);
            }
        }

        /// <summary>
        /// UstawieniaUwagiExecute
        /// </summary>
        public void UstawieniaUwagiExecute()
        {
            // Same pattern as the goods type, applied to the remarks description.
            Ustawienia.Uwagi = KonfigurujOpis(Ustawienia.Uwagi);
        }

        /// <summary>
        /// UstawieniaWagi
        /// </summary>
        public ICommand UstawieniaWagi
        {
            get
            {
                return new RelayCommand(UstawieniaWagiExecute, () => true);
            }
        }

        /// <summary>
        /// UstawieniaWagiExecute
        /// </summary>
        public void UstawieniaWagiExecute()
        {
            // The default weight passes through KonfigurujWage, and the returned value replaces
            // it.
            Ustawienia.DomyslnaWaga = KonfigurujWage(Ustawienia.DomyslnaWaga);
        }

        /// <summary>
        /// UstawieniaWymiarow
        /// </summary>
        public ICommand UstawieniaWymiarow
        {
            get
            {
                return new RelayCommand(UstawieniaWymiarowExecute, () => true);
            }
        }

        /// <summary>
        /// UstawieniaWymiarowExecute
        /// </summary>
        public void UstawieniaWymiarowExecute()
        {
            // The default dimensions pass through KonfigurujWymiary, and the returned value
            // replaces them.
            Ustawienia.DomyslneWymiary = KonfigurujWymiary(Ustawienia.DomyslneWymiary);
        }

        /// <summary>
        /// PrzedZapisem
        /// </summary>
        public override bool PrzedZapisem()
        {
            // Wartosc must be set before AktualizujUstawienia, because that call receives
            // UstawienieBase with the value to store. Otherwise the previous serialised settings
            // would be written.
            UstawienieBase.Wartosc = SerializacjaXml.SerializeObjectToString<SubiektNexoDoJasUstawienia>(Ustawienia);
            _bazaUstawien.AktualizujUstawienia(UstawienieBase, _idUzytkownika);
            // Always returns true once the update call returns; an exception from serialising or
            // storing is not caught here.
            return true;
        }

    }
}
