/*
 * Loads the DHL conversion settings as soon as it is constructed and exposes the parcel and
 * service types the screen picks from. The parcel-count command passes the current parcel-count
 * settings to the base class's dialog and stores what comes back. PrzedZapisem then writes the
 * whole settings object to its file.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_DHL
{
    /// <summary>
    /// Edits the settings of a Subiekt nexo document's conversion to a DHL list, read from and saved
    /// to their settings file (SubiektNexoDoDhlUstawienia.Odczytaj / Zapisz).
    /// </summary>
    public class SubiektNexoDoDhlUstawieniaViewModel : UstawieniaPrzetwarzaniaNexoViewModelBase
    {
        public SubiektNexoDoDhlUstawieniaViewModel(IWindowService windowService, IMessageBoxService messageService, ISubiektNexoDefinicjePolWlasnych subiekt)
            : base(windowService, messageService, subiekt)
        {
            // Reading here means each new screen starts from the saved file's state. The two enum
            // lists are filled once and never replaced.
            Ustawienia = SubiektNexoDoDhlUstawienia.Odczytaj();
            DostepneTypyPaczek = EnumExtension.GetObservableCollection<TypPaczkiDhl24>();
            DostepneTypyUslug = EnumExtension.GetObservableCollection<TypUslugiDhl24>();
        }

        private SubiektNexoDoDhlUstawienia _ustawienia;
        public SubiektNexoDoDhlUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (object.Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(() => Ustawienia);
            }
        }

        public ObservableCollection<TypPaczkiDhl24> DostepneTypyPaczek { get; }

        public ObservableCollection<TypUslugiDhl24> DostepneTypyUslug { get; }

        /// <summary>
        /// A new command is built on every read of this property. Assigning the result
        /// unconditionally works because the base method returns the same instance when the dialog
        /// is cancelled.
        /// </summary>
        public ICommand KonfiguracjaLiczbyPaczek => new RelayCommand(() => Ustawienia.LiczbaPaczek = KonfigurujLiczbePaczek(Ustawienia.LiczbaPaczek), () => true);

        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
