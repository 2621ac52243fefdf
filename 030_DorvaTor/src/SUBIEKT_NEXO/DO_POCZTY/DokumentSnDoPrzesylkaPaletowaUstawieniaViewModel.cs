/*
 * Backs the settings screen for the object above. The constructor loads the stored settings object
 * from its file and builds option lists from the RodzajPaletyType and ESposobPowiadomieniaType
 * enums. Each command hands one nested settings object to a configuration routine from the base
 * class and stores what that routine returns. PrzedZapisem writes the whole object back, so edits
 * made through bindings or commands change only the object in memory until it runs.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    public class
        DokumentSnDoPrzesylkaPaletowaUstawieniaViewModel : UstawieniaPrzetwarzaniaNexoViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private DokumentSnDoPrzesylkaPaletowaUstawienia _ustawienia;
        private ObservableCollection<RodzajPaletyType> _dostepneRodzajePalety;
        private ObservableCollection<ESposobPowiadomieniaType> _dostepneRodzajePowiadomien;

        public DokumentSnDoPrzesylkaPaletowaUstawieniaViewModel(
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            IWindowService windowService,
            IMessageBoxService messageService,
            ISubiektNexoDefinicjePolWlasnych polaWlasne)
            : base(windowService, messageService, polaWlasne)
        {
            // Checked at once because the file store is needed both to load here and to save in
            // PrzedZapisem; the other services are passed to the base constructor.
            _bazaUstawienPlikowych =
                bazaUstawienPlikowych ??
                throw new ArgumentNullException(nameof(bazaUstawienPlikowych));

            Ustawienia = _bazaUstawienPlikowych.ZPliku<DokumentSnDoPrzesylkaPaletowaUstawienia>(
                DokumentSnDoPrzesylkaPaletowaUstawienia.NAZWA_PLIKU);

            DostepneRodzajePalety = EnumExtension.GetObservableCollection<RodzajPaletyType>();
            DostepneRodzajePowiadomien = EnumExtension.GetObservableCollection<ESposobPowiadomieniaType>();
        }

        public DokumentSnDoPrzesylkaPaletowaUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Besides Ustawienia itself, all six command properties are announced as changed,
                // so bound controls re-read them after the settings object is replaced. Each
                // getter returns a new RelayCommand that reads Ustawienia when executed.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(() => UstawieniaOpisu);
                OnPropertyChanged(() => UstawieniaOpisuZawartosci);
                OnPropertyChanged(() => UstawieniaTytuluPobrania);
                OnPropertyChanged(() => UstawieniaWartosci);
                OnPropertyChanged(() => UstawieniaWagi);
                OnPropertyChanged(() => UstawieniaWymiarow);
                OnPropertyChanged(() => Ustawienia);
            }
        }

        public ObservableCollection<RodzajPaletyType> DostepneRodzajePalety
        {
            get => _dostepneRodzajePalety;
            set
            {
                if (Equals(_dostepneRodzajePalety, value)) return;
                _dostepneRodzajePalety = value;
                OnPropertyChanged(() => DostepneRodzajePalety);
            }
        }

        public ObservableCollection<ESposobPowiadomieniaType> DostepneRodzajePowiadomien
        {
            get => _dostepneRodzajePowiadomien;
            set
            {
                if (Equals(_dostepneRodzajePowiadomien, value)) return;
                _dostepneRodzajePowiadomien = value;
                OnPropertyChanged(() => DostepneRodzajePowiadomien);
            }
        }

        /// <summary>
        /// The current Opis goes to KonfigurujOpis and the result is assigned back. Because the
        /// Opis setter skips the event when Equals holds, returning the same instance raises
        /// nothing, while a new instance notifies. CanExecute is always true, and the command
        /// object is rebuilt on every read of the property.
        /// </summary>
        public ICommand UstawieniaOpisu => new RelayCommand(() =>
        {
            Ustawienia.Opis = KonfigurujOpis(Ustawienia.Opis);
        }, () => true);

        public ICommand UstawieniaOpisuZawartosci => new RelayCommand(() =>
        {
            Ustawienia.OpisZawartosci = KonfigurujOpis(Ustawienia.OpisZawartosci);
        }, () => true);

        public ICommand UstawieniaTytuluPobrania => new RelayCommand(() =>
        {
            Ustawienia.TytulPobrania = KonfigurujOpis(Ustawienia.TytulPobrania);
        }, () => true);

        public ICommand UstawieniaWartosci => new RelayCommand(() =>
        {
            Ustawienia.Wartosc = KonfigurujUbezpieczenie(Ustawienia.Wartosc);
        }, () => true);

        public ICommand UstawieniaWagi => new RelayCommand(() =>
        {
            Ustawienia.Waga = KonfigurujWage(Ustawienia.Waga);
        }, () => true);

        public ICommand UstawieniaWymiarow => new RelayCommand(() =>
        {
            Ustawienia.Wymiary = KonfigurujWymiary(Ustawienia.Wymiary);
        }, () => true);

        /// <summary>
        /// Persists the current Ustawienia through the file store and returns true whenever DoPliku
        /// returns without throwing.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
