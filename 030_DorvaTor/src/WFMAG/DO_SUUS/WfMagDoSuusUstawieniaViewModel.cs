/*
 * Loads the SUUS conversion settings and lets the user edit them. The constructor requires the
 * injected file settings store, fills the three enum choice lists, and reads the settings object
 * from the file named by WfMagDoSuusUstawienia. Each command opens an attribute window or the
 * generic window for one field and writes the result back into that same settings object.
 * PrzedZapisem hands the whole object back to the same store, so edits made through bindings and
 * commands reach the file only through it.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.WFMAG.VIEW;

namespace DorvaTor.WFMAG.DO_SUUS
{
    /// <summary>
    /// Settings of the WF-Mag to SUUS conversion (file "wfmag_suus_ustawienia.xml"): the default
    /// trade formula, order type, packaging symbol and counts, extra services and house number
    /// edited directly, and the document attributes giving insurance, reference, goods
    /// description, remarks, parcel count, weight and the default dimensions chosen in the
    /// attribute windows. Zapisz writes the file.
    /// </summary>
    public class WfMagDoSuusUstawieniaViewModel : UstawieniaWfMagViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private WfMagDoSuusUstawienia _ustawienia;

        public WfMagDoSuusUstawieniaViewModel(IWindowService windowService, IMessageBoxService messageService, IBazaUstawienPlikowych bazaUstawienPlikowych)
            : base(windowService, messageService)
        {
            // A missing store fails construction at once, instead of failing later at the load
            // below or at save time.
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            DostepneFormuly = EnumExtension.GetObservableCollection<FormulaHandlowaSuus>();
            DostepneTypyZlecenia = EnumExtension.GetObservableCollection<TypZleceniaSuus>();
            DostepneSymboleOpakowan = EnumExtension.GetObservableCollection<SymbolOpakowaniaSuus>();
            // The choice lists are already filled at this point; assigning through the property
            // raises PropertyChanged, so a view bound to Ustawienia picks up the loaded object.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<WfMagDoSuusUstawienia>(WfMagDoSuusUstawienia.NazwaPliku);
        }

        public WfMagDoSuusUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Assigning the object the property already holds returns here and raises no
                // notification.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// Built once in the constructor from the enum's values; the getter-only lists are never
        /// replaced, so bound combo boxes keep the same collection.
        /// </summary>
        public ObservableCollection<FormulaHandlowaSuus> DostepneFormuly { get; }

        public ObservableCollection<TypZleceniaSuus> DostepneTypyZlecenia { get; }

        public ObservableCollection<SymbolOpakowaniaSuus> DostepneSymboleOpakowan { get; }

        /// <summary>
        /// Each read of the property builds a new RelayCommand that can always run. The window gets
        /// the current attribute and the kind of value it must hold, a real number here, and
        /// whatever it returns replaces the stored attribute.
        /// </summary>
        public ICommand UstawieniaUbezpieczenie => new RelayCommand(() =>
        {
            Ustawienia.Ubezpieczenie = KonfiguracjaAtrybutowDokumentow(Ustawienia.Ubezpieczenie, RodzajAtrybutu.LiczbaRzeczywista);
        }, () => true);

        public ICommand UstawieniaNumerReferencyjny => new RelayCommand(() =>
        {
            Ustawienia.NumerReferencyjny = KonfiguracjaAtrybutowDokumentow(Ustawienia.NumerReferencyjny, RodzajAtrybutu.Tekst);
        }, () => true);

        public ICommand UstawieniaOpisTowarow => new RelayCommand(() =>
        {
            Ustawienia.OpisTowarow = KonfiguracjaAtrybutowDokumentow(Ustawienia.OpisTowarow, RodzajAtrybutu.Tekst);
        }, () => true);

        public ICommand UstawieniaUwagi => new RelayCommand(() =>
        {
            Ustawienia.Uwagi = KonfiguracjaAtrybutowDokumentow(Ustawienia.Uwagi, RodzajAtrybutu.Tekst);
        }, () => true);

        public ICommand UstawieniaLiczbaPaczek => new RelayCommand(() =>
        {
            // The parcel count asks for an integer attribute, whereas weight and insurance ask for
            // real numbers.
            Ustawienia.LiczbaPaczek = KonfiguracjaAtrybutowDokumentow(Ustawienia.LiczbaPaczek, RodzajAtrybutu.LiczbaCalkowita);
        }, () => true);

        public ICommand UstawieniaWaga => new RelayCommand(() =>
        {
            Ustawienia.Waga = KonfiguracjaAtrybutowDokumentow(Ustawienia.Waga, RodzajAtrybutu.LiczbaRzeczywista);
        }, () => true);

        public ICommand UstawieniaWymiary => new RelayCommand(() =>
        {
            // The generic window returns an object, so its result is cast back to Wymiary; a
            // non-null result of any other type would throw InvalidCastException.
            Ustawienia.WymiaryDomyslne = (ModelSTD.COMMON.Wymiary)KonfiguracjaOknoGeneryczne(Ustawienia.WymiaryDomyslne, "Wymiary", WindowService);
        }, () => true);

        /// <summary>
        /// Writes the current settings object through the store and then returns true, so this step
        /// never reports a failed save by its return value.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
