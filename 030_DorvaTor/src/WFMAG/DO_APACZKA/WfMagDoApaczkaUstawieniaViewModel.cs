/*
 * Lets the user edit the WF-MAG to Apaczka export settings for one export method and writes them
 * back to file before saving. The constructor loads the settings from the file whose name is
 * derived from the method. Each command opens a configuration window for one setting and puts the
 * result back into the loaded settings object. The attribute commands ask for text or real-number
 * attributes, matching how the export reads them with GetTekst or GetRzeczywista. PrzedZapisem
 * then saves that same object through the file settings store.
 */
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.APACZKA.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.WFMAG.VIEW;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DorvaTor.WFMAG.DO_APACZKA
{
    public class WfMagDoApaczkaUstawieniaViewModel : UstawieniaWfMagViewModelBase
    {
        /// <summary>
        /// The store used both to load the settings in the constructor and to save them in
        /// PrzedZapisem.
        /// </summary>
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private WfMagDoApaczkaUstawienia ustawienia;
        private ObservableCollection<TypPaczkiApaczka> dostepneTypyPaczek;

        public WfMagDoApaczkaUstawieniaViewModel(
            IWindowService windowService,
            IMessageBoxService messageService,
            MetodaEksportuEnum metoda,
            IBazaUstawienPlikowych bazaUstawienPlikowych) : base(windowService, messageService)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new System.ArgumentNullException(nameof(bazaUstawienPlikowych));

            var nazwaUstawien = WfMagDoApaczkaUstawienia.UstalNazwaPliku(metoda);
            // The file name is stored on the loaded object itself, because PrzedZapisem hands only
            // that object to DoPliku.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<WfMagDoApaczkaUstawienia>(nazwaUstawien);

            Ustawienia.NazwaPliku = nazwaUstawien;
            // Supplies the package type values the view can offer.
            DostepneTypyPaczek = EnumExtension.GetObservableCollection<TypPaczkiApaczka>();
        }

        public WfMagDoApaczkaUstawienia Ustawienia
        {
            get => ustawienia;
            set
            {
                // Assigning an equal object raises no notifications.
                if (object.Equals(ustawienia, value))
                {
                    return;
                }
                ustawienia = value;
                // The command properties are announced together with Ustawienia because each
                // command getter builds a new RelayCommand over the current settings object, so
                // bindings must fetch them again after a swap.
                OnPropertyChanged(nameof(UstawieniaPunktOdbioru));
                OnPropertyChanged(nameof(UstawieniaNumerReferencyjny));
                OnPropertyChanged(nameof(UstawieniaOpis));
                OnPropertyChanged(nameof(UstawieniaDatyNadania));
                OnPropertyChanged(nameof(UstawieniaUslug));
                OnPropertyChanged(nameof(UstawieniaWymiary));
                OnPropertyChanged(nameof(UstawieniaWaga));
                OnPropertyChanged(nameof(UstawieniaWartosc));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<TypPaczkiApaczka> DostepneTypyPaczek
        {
            get => dostepneTypyPaczek;
            set
            {
                if (object.Equals(dostepneTypyPaczek, value))
                {
                    return;
                }

                dostepneTypyPaczek = value;
                OnPropertyChanged(nameof(DostepneTypyPaczek));
            }
        }

        public ICommand UstawieniaPunktOdbioru
        {
            get
            {
                // The getter returns a new command on every read, and its can-execute function
                // always returns true. The same holds for the other commands below.
                return new RelayCommand(() =>
                {
                    // Text attributes only, matching the GetTekst read in WfMagDoApaczka.Go.
                    // Whatever the configuration window returns replaces the previous selection.
                    Ustawienia.PunktOdbioru = KonfiguracjaAtrybutowDokumentow(Ustawienia.PunktOdbioru, RodzajAtrybutu.Tekst);
                },
                () => { return true; });
            }
        }

        public ICommand UstawieniaNumerReferencyjny
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.NumerReferencyjny = KonfiguracjaAtrybutowDokumentow(Ustawienia.NumerReferencyjny, RodzajAtrybutu.Tekst);
                },
                () => { return true; });
            }
        }

        public ICommand UstawieniaOpis
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.OpisZawartosci = KonfiguracjaAtrybutowDokumentow(Ustawienia.OpisZawartosci, RodzajAtrybutu.Tekst);
                },
                () => { return true; });
            }
        }

        public ICommand UstawieniaDatyNadania
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The stored date rule is later turned into a concrete pickup date by
                    // WyznaczenieDatyService during export.
                    Ustawienia.DataOdbioru = KonfiguracjaWyznaczaniaDaty(Ustawienia.DataOdbioru);
                },
                () => { return true; });
            }
        }

        public ICommand UstawieniaUslug
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The generic window returns a general object, so the cast throws
                    // InvalidCastException if it is not UslugiZamowieniaApaczkaUstawienia.
                    Ustawienia.Uslugi = (UslugiZamowieniaApaczkaUstawienia)KonfiguracjaOknoGeneryczne(Ustawienia.Uslugi, "Usługi", WindowService);
                },
                () => { return true; });
            }
        }

        public ICommand UstawieniaWymiary
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The same cast rule applies here: the window's result must be a
                    // ModelSTD.COMMON.Wymiary.
                    Ustawienia.Wymiary = (ModelSTD.COMMON.Wymiary)KonfiguracjaOknoGeneryczne(Ustawienia.Wymiary, "Wymiary", WindowService);
                },
                () => { return true; });
            }
        }

        public ICommand UstawieniaWaga
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Weight and value use real-number attributes because the export reads them
                    // with GetRzeczywista.
                    Ustawienia.Waga = KonfiguracjaAtrybutowDokumentow(Ustawienia.Waga, RodzajAtrybutu.LiczbaRzeczywista);
                },
                () => { return true; });
            }
        }

        public ICommand UstawieniaWartosc
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.Wartosc = KonfiguracjaAtrybutowDokumentow(Ustawienia.Wartosc, RodzajAtrybutu.LiczbaRzeczywista);
                },
                () => { return true; });
            }
        }

        /// <summary>
        /// The settings are written to file before the save goes ahead. True is always returned, so
        /// this step never stops the save itself.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
