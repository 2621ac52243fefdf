/*
 * Backs the settings view for sending Subiekt GT documents to SUUS. Construction loads a
 * SubiektGtDoSuusUstawienia object from subiekt_gt_suus_ustawienia.xml and fills three lists with
 * the values of SUUS enums for the view to offer. Each command edits one part of that object
 * through a dialog helper from the base class and stores what the helper returns. PrzedZapisem
 * writes the object back through the same file store.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON;

namespace DorvaTor.SUBIEKT_GT.DO_SUUS
{
    public class SubiektGtDoSuusUstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        /// <summary>
        /// The file-backed store both loads and saves the settings, so the constructor rejects a
        /// null one with ArgumentNullException.
        /// </summary>
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private SubiektGtDoSuusUstawienia _ustawienia;
        private ObservableCollection<FormulaHandlowaSuus> _dostepneFormuly;
        private ObservableCollection<TypZleceniaSuus> _dostepneTypyZlecenia;
        private ObservableCollection<SymbolOpakowaniaSuus> _dostepneSymboleOpakowan;

        public SubiektGtDoSuusUstawieniaViewModel(IDefinicjePolWlasnychSubiektGt subiekt, IWindowService windowService, IMessageBoxService messageService, IBazaUstawienPlikowych bazaUstawienPlikowych) : base(subiekt, windowService, messageService)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            // Assigning through the property rather than the field raises change notifications for
            // Ustawienia and for every command property.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoSuusUstawienia>("subiekt_gt_suus_ustawienia.xml");
            // EnumExtension turns each enum into an ObservableCollection of its values.
            DostepneFormuly = EnumExtension.GetObservableCollection<FormulaHandlowaSuus>();
            DostepneTypyZlecenia = EnumExtension.GetObservableCollection<TypZleceniaSuus>();
            DostepneSymboleOpakowan = EnumExtension.GetObservableCollection<SymbolOpakowaniaSuus>();
        }

        public SubiektGtDoSuusUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // The Equals check skips a reassignment of the same instance. Otherwise the
                // computed command properties are re-announced so that bindings read them again
                // after the settings object changes.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged();
                OnPropertyChanged(() => UstawieniaUbezpieczenie);
                OnPropertyChanged(() => UstawieniaNumerReferencyjny);
                OnPropertyChanged(() => UstawieniaOpisTowarow);
                OnPropertyChanged(() => UstawieniaUwagi);
                OnPropertyChanged(() => UstawieniaLiczbaPaczek);
                OnPropertyChanged(() => UstawieniaWaga);
                OnPropertyChanged(() => UstawieniaWymiary);
                OnPropertyChanged(() => UstawieniaUslugiDodatkowe);
                OnPropertyChanged(() => Ustawienia);
            }
        }

        public ObservableCollection<FormulaHandlowaSuus> DostepneFormuly
        {
            get => _dostepneFormuly;
            set
            {
                if (Equals(_dostepneFormuly, value)) return;
                _dostepneFormuly = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<TypZleceniaSuus> DostepneTypyZlecenia
        {
            get => _dostepneTypyZlecenia;
            set
            {
                if (Equals(_dostepneTypyZlecenia, value)) return;
                _dostepneTypyZlecenia = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<SymbolOpakowaniaSuus> DostepneSymboleOpakowan
        {
            get => _dostepneSymboleOpakowan;
            set
            {
                if (Equals(_dostepneSymboleOpakowan, value)) return;
                _dostepneSymboleOpakowan = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Each get builds a new RelayCommand that can always execute. The action reads Ustawienia
        /// when it runs, so it edits whichever settings object is current. The current value is
        /// passed in and the returned one is stored. RodzajAtrybutu gives the kind of value:
        /// LiczbaRzeczywista here and for Waga, Tekst for the next three commands, and
        /// LiczbaCalkowita for LiczbaPaczek.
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
            Ustawienia.LiczbaPaczek = KonfiguracjaAtrybutowDokumentow(Ustawienia.LiczbaPaczek, RodzajAtrybutu.LiczbaCalkowita);
        }, () => true);

        public ICommand UstawieniaWaga => new RelayCommand(() =>
             {
                Ustawienia.Waga = KonfiguracjaAtrybutowDokumentow(Ustawienia.Waga, RodzajAtrybutu.LiczbaRzeczywista);
            }, () => true);

        /// <summary>
        /// The result of KonfiguracjaOknoGeneryczne is cast to Wymiary, so it must be a Wymiary or
        /// null, or the cast throws InvalidCastException.
        /// </summary>
        public ICommand UstawieniaWymiary => new RelayCommand(() =>
        {
            Ustawienia.WymiaryDomyslne = (Wymiary)KonfiguracjaOknoGeneryczne(Ustawienia.WymiaryDomyslne, "Wymiary", WindowService);
        }, () => true);

        /// <summary>
        /// This follows the same pattern as the dimensions command, with the result cast to
        /// UstawieniaUslugSuus.
        /// </summary>
        public ICommand UstawieniaUslugiDodatkowe => new RelayCommand(() =>
        {
            Ustawienia.UslugiDodatkowe = (UstawieniaUslugSuus)KonfiguracjaOknoGeneryczne(Ustawienia.UslugiDodatkowe, "Usługi dodatkowe", WindowService);
        }, () => true);

        /// <summary>
        /// Saves the current settings object through the file store and reports success with true.
        /// Any exception from DoPliku propagates to the caller instead of returning false.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
