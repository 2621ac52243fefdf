/*
 * Loads the Suus settings from a profile setting, lets the view edit them, and stores them again
 * on save. The constructor decodes the stored value, and the three enum lists feed the view's
 * choices. The commands pass one nested setting at a time to the base class's configure methods
 * and put the result back. PrzedZapisem serializes the whole object into the setting's value and
 * sends it to the store for the user given at construction.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.SUUS
{
    /// <summary>
    /// Edits the settings of a Subiekt nexo document's conversion to a Suus order, kept as a profile
    /// setting (UstawienieBase); an empty stored value starts from the defaults.
    /// </summary>
    public class SubiektNexoDoSuusUstawieniaViewModel : UstawieniaPrzetwarzaniaNexoViewModelBase
    {
        /// <summary>
        /// The settings store and the user ID are used only in PrzedZapisem, to persist the edited
        /// profile.
        /// </summary>
        private readonly IBazaUstawien _bazaUstawien;
        private readonly int _idUzytkownika;

        public SubiektNexoDoSuusUstawieniaViewModel(IBazaUstawien bazaUstawien, IWindowService windowService, IMessageBoxService messageService,
            ISubiektNexoDefinicjePolWlasnych polaWlasne, Ustawienie ustawienie, int idUzytkownika)
            : base(windowService, messageService, polaWlasne, ustawienie)
        {
            _bazaUstawien = bazaUstawien;
            _idUzytkownika = idUzytkownika;

            // A null setting or a blank value gives fresh defaults, for instance LiczbaOpak of one
            // and new nested settings. Any other value is decoded as SubiektNexoDoSuusUstawienia.
            Ustawienia = !string.IsNullOrWhiteSpace(UstawienieBase?.Wartosc)
                ? UstawienieBase.Dekoduj<SubiektNexoDoSuusUstawienia>()
                : new SubiektNexoDoSuusUstawienia();

            DostepneTypyZlecenia = EnumExtension.GetObservableCollection<TypZleceniaSuus>();
            DostepneFormuly = EnumExtension.GetObservableCollection<FormulaHandlowaSuus>();
            DostepneSymboleOpakowan = EnumExtension.GetObservableCollection<SymbolOpakowaniaSuus>();
        }

        private SubiektNexoDoSuusUstawienia _ustawienia;
        public SubiektNexoDoSuusUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Skips the notification when the same object, or one equal to it, is assigned
                // again.
                if (object.Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(() => Ustawienia);
            }
        }

        public ObservableCollection<TypZleceniaSuus> DostepneTypyZlecenia { get; }

        public ObservableCollection<FormulaHandlowaSuus> DostepneFormuly { get; }

        public ObservableCollection<SymbolOpakowaniaSuus> DostepneSymboleOpakowan { get; }

        /// <summary>
        /// The property builds a new command on each read. Its action swaps in whatever
        /// KonfigurujOpis returns for the current value, and its can-execute check returns true.
        /// </summary>
        public ICommand NumerReferencyjny => new RelayCommand(() => Ustawienia.NumerReferencyjny = KonfigurujOpis(Ustawienia.NumerReferencyjny), () => true);

        public ICommand OpisTowarow => new RelayCommand(() => Ustawienia.OpisTowarow = KonfigurujOpis(Ustawienia.OpisTowarow), () => true);

        public ICommand Uwagi => new RelayCommand(() => Ustawienia.Uwagi = KonfigurujOpis(Ustawienia.Uwagi), () => true);

        public ICommand Ubezpieczenie => new RelayCommand(() => Ustawienia.Ubezpieczenie = KonfigurujUbezpieczenie(Ustawienia.Ubezpieczenie), () => true);

        public ICommand Waga => new RelayCommand(() => Ustawienia.Waga = KonfigurujWage(Ustawienia.Waga), () => true);

        public ICommand Wymiary => new RelayCommand(() => Ustawienia.Wymiary = KonfigurujWymiary(Ustawienia.Wymiary), () => true);

        /// <summary>
        /// The value is replaced before the store is updated, so the record sent carries the edits.
        /// The method then returns true in every case.
        /// </summary>
        public override bool PrzedZapisem()
        {
            UstawienieBase.Wartosc = SerializacjaXml.SerializeObjectToString(Ustawienia);
            _bazaUstawien.AktualizujUstawienia(UstawienieBase, _idUzytkownika);
            return true;
        }
    }
}
