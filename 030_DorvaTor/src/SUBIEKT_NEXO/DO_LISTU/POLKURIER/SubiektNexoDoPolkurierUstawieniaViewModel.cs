/*
 * A view model for a settings window that edits a SubiektNexoDoPolkurierUstawienia object. It
 * exposes two pick lists, package types built from the TypPaczkiPolkurier enum and shipment types
 * from PolkurierHelpers. Each command opens a configuration dialog through the base class helpers
 * and writes the dialog's result back into the matching setting. PrzedZapisem persists the whole
 * settings object through the file settings store. Field initializers run before the constructor
 * body, so the shipment type list is already filled when the constructor reconciles the stored
 * shipment type against it.
 */
using DorvaTor.View.PRZEWOZNIK.POLKURIER;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.POLKURIER
{

    public class SubiektNexoDoPolkurierUstawieniaViewModel : UstawieniaPrzetwarzaniaNexoViewModelBase
    {
        public SubiektNexoDoPolkurierUstawieniaViewModel(ISubiektNexoDefinicjePolWlasnych subiekt, IWindowService windowService, IMessageBoxService messageService, IBazaUstawienPlikowych bazaUstawienPlikowych, SubiektNexoDoPolkurierUstawienia ustawienia) : base(windowService, messageService, subiekt)
        {
            // Both dependencies are required, and a null argument fails fast with
            // ArgumentNullException before any state is touched.
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            Ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));

            // Swaps the stored shipment type for the list entry with the same Kod, so a selector
            // bound to DostepneTypyPrzesylek finds it by reference. If no entry matches,
            // TypPrzesylki becomes null. TypPrzesylki must be non-null on entry because its Kod is
            // read here.
            Ustawienia.TypPrzesylki = DostepneTypyPrzesylek.FirstOrDefault(x => x.Kod == Ustawienia.TypPrzesylki.Kod);
        }

        public SubiektNexoDoPolkurierUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Equals skips notifications when the same reference, or an equal object, is
                // assigned again.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                // Raises change notifications for every command property as well as for
                // Ustawienia, so bindings re-read all of them after the settings object is
                // replaced.
                OnPropertyChanged(nameof(UstawieniaOpis));
                OnPropertyChanged(nameof(UstawieniaUbezpieczenie));
                OnPropertyChanged(nameof(UstawieniaPunktOdbioru));
                OnPropertyChanged(nameof(UstawieniaWaga));
                OnPropertyChanged(nameof(UstawieniaLiczbaPaczek));
                OnPropertyChanged(nameof(UstawieniaWymiary));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }
        private SubiektNexoDoPolkurierUstawienia _ustawienia;


        public ObservableCollection<TypPaczkiPolkurier> DostepneTypyPaczek
        {
            get => _dostepneTypyPaczek;
            set
            {
                if (Equals(_dostepneTypyPaczek, value)) return;
                _dostepneTypyPaczek = value;
                OnPropertyChanged(nameof(DostepneTypyPaczek));
            }
        }
        /// <summary>
        /// Every value of the TypPaczkiPolkurier enum, in the order the extension produces them.
        /// </summary>
        private ObservableCollection<TypPaczkiPolkurier> _dostepneTypyPaczek = EnumExtension.GetObservableCollection<TypPaczkiPolkurier>();

        public ObservableCollection<KodNazwa> DostepneTypyPrzesylek
        {
            get => _dostepneTypyPrzesylek;
            set
            {
                if (Equals(_dostepneTypyPrzesylek, value)) return;
                _dostepneTypyPrzesylek = value;
                OnPropertyChanged(nameof(DostepneTypyPrzesylek));
            }
        }
        private ObservableCollection<KodNazwa> _dostepneTypyPrzesylek = PolkurierHelpers.GetTypyPrzesylki().ToObservableCollection();

        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;


        public System.Windows.Input.ICommand UstawieniaOpis
        {
            get
            {
                // Each read of this property builds a new command, and its second delegate makes
                // it always executable. The other commands below follow the same pattern.
                return new RelayCommand(() =>
                {
                    // The current mapping is passed in and the dialog's result replaces it, with
                    // the attribute kind limited to text.
                    Ustawienia.Opis = KonfiguracjaAtrybutowDokumentut(Ustawienia.Opis, RodzajAtrybutu.Tekst);
                }, () => true);
            }
        }

        public System.Windows.Input.ICommand UstawieniaUbezpieczenie
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The attribute kind is limited to whole numbers.
                    Ustawienia.Ubezpieczenie = KonfiguracjaAtrybutowDokumentut(Ustawienia.Ubezpieczenie, RodzajAtrybutu.LiczbaCalkowita);
                }, () => true);
            }
        }

        public System.Windows.Input.ICommand UstawieniaPunktOdbioru
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Uses the selection-style helper rather than the plain attribute
                    // configuration, passing the caption "Punkt odbioru".
                    Ustawienia.PunktOdbioru = UstawieniaWyboruAtrybutu(Ustawienia.PunktOdbioru, RodzajAtrybutu.Tekst, "Punkt odbioru");
                }, () => true);
            }
        } 
      
        public System.Windows.Input.ICommand UstawieniaWaga
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.Waga = KonfiguracjaAtrybutowDokumentut(Ustawienia.Waga, RodzajAtrybutu.LiczbaCalkowita);
                }, () => true);
            }
        }

        public System.Windows.Input.ICommand UstawieniaLiczbaPaczek
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.LiczbaPaczek = KonfiguracjaAtrybutowDokumentut(Ustawienia.LiczbaPaczek, RodzajAtrybutu.LiczbaCalkowita);
                }, () => true);
            }
        }

        public System.Windows.Input.ICommand UstawieniaWymiary
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The generic window helper is given the current dimensions and the window
                    // service. Its result is cast back to WymiaryCalkowitae before being stored.
                    Ustawienia.DomyslneWymiary = (ModelSTD.COMMON.WymiaryCalkowitae)KonfiguracjaOknoGeneryczne(Ustawienia.DomyslneWymiary, "Wymiary", WindowService);
                }, () => true);
            }
        }

        public override bool PrzedZapisem()
        {
            // Writes the current settings to file. Any exception from DoPliku propagates out of
            // PrzedZapisem. Otherwise the method always returns true.
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }

    }

}
