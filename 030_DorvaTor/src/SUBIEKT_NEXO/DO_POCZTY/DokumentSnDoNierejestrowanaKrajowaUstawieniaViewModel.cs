/*
 * View model for the settings of this document conversion. The constructor loads the settings
 * object from its file, and the bound editor then changes that object in place. PrzedZapisem
 * writes the object back to the file. The two commands open the weight and description editors
 * from the base class and store whatever those editors return into the loaded settings.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    public class DokumentSnDoNierejestrowanaKrajowaUstawieniaViewModel : UstawieniaPrzetwarzaniaNexoViewModelBase
    {
        #region Fields
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;

        private DokumentSnDoNierejestrowanaKrajowaUstawienia _ustawienia;
        private ObservableCollection<FormatType> _dostepneFormaty;
        #endregion

        #region Constructors
        public DokumentSnDoNierejestrowanaKrajowaUstawieniaViewModel(
            IWindowService windowService,
            IMessageBoxService messageService,
            ISubiektNexoDefinicjePolWlasnych polaWlasne,
            IBazaUstawienPlikowych bazaUstawienPlikowych)
            : base(windowService, messageService, polaWlasne)
        {
            // The settings store is needed for both loading and saving, so a null store is
            // rejected at construction rather than failing later in PrzedZapisem.
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            Ustawienia = _bazaUstawienPlikowych.ZPliku<DokumentSnDoNierejestrowanaKrajowaUstawienia>(DokumentSnDoNierejestrowanaKrajowaUstawienia.NAZWA_PLIKU);
            // Fills the list of choices for the format setting with the values of the FormatType
            // enum.
            DostepneFormaty = EnumExtension.GetObservableCollection<FormatType>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Replacing the settings object also raises change notifications for both command
        /// properties, so bindings fetch the commands again after the object is swapped.
        /// </summary>
        public DokumentSnDoNierejestrowanaKrajowaUstawienia Ustawienia { get => _ustawienia; set { if (Equals(_ustawienia, value)) return; _ustawienia = value; OnPropertyChanged(nameof(UstawieniaWaga)); OnPropertyChanged(nameof(UstawieniaOpis)); OnPropertyChanged(nameof(Ustawienia)); } }
        public ObservableCollection<FormatType> DostepneFormaty { get => _dostepneFormaty; set { if (Equals(_dostepneFormaty, value)) return; _dostepneFormaty = value; OnPropertyChanged(nameof(DostepneFormaty)); } }
        #endregion

        #region Commands
        /// <summary>
        /// A new RelayCommand is built on each read. Its action reads Ustawienia only when it runs,
        /// so it edits whichever settings object is current at that time.
        /// </summary>
        public ICommand UstawieniaWaga => new RelayCommand(() => Ustawienia.Waga = KonfigurujWage(Ustawienia.Waga), () => true);
        public ICommand UstawieniaOpis => new RelayCommand(() => Ustawienia.Opis = KonfigurujOpis(Ustawienia.Opis),() => true);
        #endregion

        #region Methods
        /// <summary>
        /// Always reports success after writing the whole current settings object to the store.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
        #endregion
    }
}
