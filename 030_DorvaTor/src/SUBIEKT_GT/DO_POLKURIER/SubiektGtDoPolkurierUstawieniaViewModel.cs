/*
 * View model for the Subiekt GT to Polkurier conversion settings. It holds one
 * SubiektGtDoPolkurierUstawienia object and the lists of shipment and package types for the view.
 * Each command opens a dialog from the base class, and that dialog rewrites one attribute mapping,
 * or the default dimensions, in the settings object. Before saving, the whole settings object is
 * written out through the settings file store.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.View.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.View.COMMON;

namespace DorvaTor.SUBIEKT_GT.DO_POLKURIER
{
    public class SubiektGtDoPolkurierUstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        private SubiektGtDoPolkurierUstawienia _ustawienia;

        private ObservableCollection<TypPaczkiPolkurier> _dostepneTypyPaczek;
        private ObservableCollection<KodNazwa> _dostepneTypyPrzesylek;

        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;

        public SubiektGtDoPolkurierUstawieniaViewModel(IDefinicjePolWlasnychSubiektGt subiekt, IWindowService windowService, IMessageBoxService messageService, IBazaUstawienPlikowych bazaUstawienPlikowych, SubiektGtDoPolkurierUstawienia ustawienia)
            : base(subiekt, windowService, messageService)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            // Both dependencies are required, and a null throws at construction time.
            Ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));

            DostepneTypyPrzesylek = PolkurierHelpers.GetTypyPrzesylki().ToObservableCollection();
            // Swaps the loaded shipment type for the matching instance from DostepneTypyPrzesylek,
            // so the selection is one of the listed objects. If no code matches, the result is
            // null. While the list is non-empty, Ustawienia.TypPrzesylki must not be null, because
            // the lambda reads its Kod.
            Ustawienia.TypPrzesylki = DostepneTypyPrzesylek.FirstOrDefault(x => x.Kod == Ustawienia.TypPrzesylki.Kod);

            // Package types come from every value of the TypPaczkiPolkurier enum.
            DostepneTypyPaczek = EnumExtension.GetObservableCollection<TypPaczkiPolkurier>();
        }

        public SubiektGtDoPolkurierUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Setting the same object again raises no notifications.
                if (Equals(_ustawienia, value))
                    return;

                _ustawienia = value;

                // Swapping the settings object re-announces every command property and Ustawienia,
                // so bindings refresh against the new object.
                OnPropertyChanged(() => UstawieniaOpis);
                OnPropertyChanged(() => UstawieniaUbezpieczenie);
                OnPropertyChanged(() => UstawieniaPunktOdbioru);
                OnPropertyChanged(() => UstawieniaWaga);
                OnPropertyChanged(() => UstawieniaLiczbaPaczek);
                OnPropertyChanged(() => UstawieniaWymiary);

                OnPropertyChanged(() => Ustawienia);
            }
        }

        public ObservableCollection<TypPaczkiPolkurier> DostepneTypyPaczek
        {
            get => _dostepneTypyPaczek;
            set
            {
                if (Equals(_dostepneTypyPaczek, value))
                    return;

                _dostepneTypyPaczek = value;
                OnPropertyChanged(() => DostepneTypyPaczek);
            }
        }

        public ObservableCollection<KodNazwa> DostepneTypyPrzesylek
        {
            get => _dostepneTypyPrzesylek;
            set
            {
                if (Equals(_dostepneTypyPrzesylek, value))
                    return;

                _dostepneTypyPrzesylek = value;
                OnPropertyChanged(() => DostepneTypyPrzesylek);
            }
        }

        public ICommand UstawieniaOpis
        {
            // Each read of the property builds a new command that can always execute. The dialog
            // receives the current mapping and the expected attribute kind, and its result
            // replaces the mapping.
            get => new RelayCommand(() => Ustawienia.Opis = KonfiguracjaAtrybutowDokumentow(Ustawienia.Opis, RodzajAtrybutu.Tekst), () => true);
        }

        public ICommand UstawieniaUbezpieczenie
        {
            // The attribute kind chosen here must match the reader in SubiektGtDoPolkurier, which
            // is GetRzeczywista for Ubezpieczenie and Waga, GetCalkowita for LiczbaPaczek, and
            // GetTekst for Opis and PunktOdbioru.
            get => new RelayCommand(() => Ustawienia.Ubezpieczenie = KonfiguracjaAtrybutowDokumentow(Ustawienia.Ubezpieczenie, RodzajAtrybutu.LiczbaRzeczywista), () => true);
        }

        public ICommand UstawieniaPunktOdbioru
        {
            // The pickup point uses the single-attribute chooser with its own window title, not
            // the general document attribute configuration.
            get => new RelayCommand(() => Ustawienia.PunktOdbioru = UstawieniaWyboruAtrybutu(Ustawienia.PunktOdbioru, RodzajAtrybutu.Tekst, "Punkt odbioru"), () => true);
        }

        public ICommand UstawieniaWaga
        {
            get => new RelayCommand(() => Ustawienia.Waga = KonfiguracjaAtrybutowDokumentow(Ustawienia.Waga, RodzajAtrybutu.LiczbaRzeczywista), () => true);
        }

        public ICommand UstawieniaLiczbaPaczek
        {
            get => new RelayCommand(() => Ustawienia.LiczbaPaczek = KonfiguracjaAtrybutowDokumentow(Ustawienia.LiczbaPaczek, RodzajAtrybutu.LiczbaCalkowita), () => true);
        }

        public ICommand UstawieniaWymiary
        {
            // The generic window returns an object that is cast to WymiaryCalkowitae; a result of
            // another type throws InvalidCastException.
            get => new RelayCommand(() => Ustawienia.DomyslneWymiary = (WymiaryCalkowitae)KonfiguracjaOknoGeneryczne(Ustawienia.DomyslneWymiary, "Wymiary", WindowService), () => true);
        }

        // zapis do pliku
        public override bool PrzedZapisem()
        {
            // Writes the settings to file and then returns true; if DoPliku throws, the exception
            // propagates instead of returning false.
            _bazaUstawienPlikowych.DoPliku(Ustawienia);

            return true;
        }

    }
}
