/*
 * Edits a settings object supplied by the caller rather than loading one itself, so edits land
 * directly on that instance. The insurance, parcel-count and description commands each pass one
 * part of it to the base class's dialogs and assign the result back. PrzedZapisem then hands the
 * object to the injected settings store.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_DPD
{
    /// <summary>
    /// Edits the settings of a Subiekt nexo document's conversion to a DPD list. The three DPD
    /// variants (plain, Allegro, Pickup) pass their own settings object, which is saved back to its
    /// own file.
    /// </summary>
    public class UstawieniaDokumentSnDoListDPDViewModel : UstawieniaPrzetwarzaniaNexoViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;

        public UstawieniaDokumentSnDoListDPDViewModel(IWindowService windowService, ISubiektNexoDefinicjePolWlasnych subiekt,
            IBazaUstawienPlikowych bazaUstawienPlikowych, UstawieniaDokumentSnDoListDPD ustawienia, IMessageBoxService messageService)
            : base(windowService, messageService, subiekt)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            // No copy is taken here, so the view model and the caller share this object from now
            // on.
            Ustawienia = ustawienia;
            DostepneOdbioryWlasne = EnumExtension.GetObservableCollection<OdbiorWlasny>();
        }

        private UstawieniaDokumentSnDoListDPD _ustawienia;
        public UstawieniaDokumentSnDoListDPD Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (object.Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(() => Ustawienia);
            }
        }

        public ObservableCollection<OdbiorWlasny> DostepneOdbioryWlasne { get; }

        /// <summary>
        /// Each of these three getters builds a fresh command. On cancel the base method returns
        /// the unchanged part, so the assignment leaves the settings as they were.
        /// </summary>
        public ICommand KonfiguracjaUbezpieczenia => new RelayCommand(() => Ustawienia.Ubezpieczenie = KonfigurujUbezpieczenie(Ustawienia.Ubezpieczenie), () => true);

        public ICommand KonfiguracjaLiczbyPaczek => new RelayCommand(() => Ustawienia.LiczbaPaczek = KonfigurujLiczbePaczek(Ustawienia.LiczbaPaczek), () => true);

        public ICommand KonfiguracjaOpisuZawartosci => new RelayCommand(() => Ustawienia.OpisZawartosci = KonfigurujOpis(Ustawienia.OpisZawartosci), () => true);

        public override bool PrzedZapisem()
        {
            // The injected file store decides how the object is written. Returning true lets the
            // save go on.
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
