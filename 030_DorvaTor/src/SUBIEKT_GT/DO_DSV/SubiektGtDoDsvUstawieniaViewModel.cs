/*
 * View model for the settings of the Subiekt GT to DSV export. The constructor loads a
 * SubiektGtDoDsvUstawienia object from its settings file through IBazaUstawienPlikowych. The
 * Dostepne* collections are built from the DSV enum types for selection lists. Each Ustawienia*
 * command passes one setting to an attribute configuration helper of the base class and stores the
 * returned value back into that setting. PrzedZapisem writes the same settings object back through
 * the file store, so command edits stay in memory until it runs.
 */
using DorvaTor.Model;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_GT.DO_DSV
{
    public class SubiektGtDoDsvUstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        /// <summary>
        /// Holds the settings object that every command reads and writes; it is replaced as a whole
        /// only through the Ustawienia setter.
        /// </summary>
        private SubiektGtDoDsvUstawienia _ustawienia;
        /// <summary>
        /// Each collection is filled through EnumExtension.GetObservableCollection for its enum
        /// type when the view model is created, and can be swapped through its property.
        /// </summary>
        private ObservableCollection<ProduktDsvEnum> _dostepneTypyProduktu = EnumExtension.
            GetObservableCollection<ProduktDsvEnum>();
        private ObservableCollection<TypIncotermDsvEnum> _dostepneTypyPIncoterms = EnumExtension.
            GetObservableCollection<TypIncotermDsvEnum>();
        private ObservableCollection<TypPaczkiDsvEnum> _dostepneTypyPaczek = EnumExtension.
            GetObservableCollection<TypPaczkiDsvEnum>();
        private ObservableCollection<KategoriaUbezpieczeniaDsv> _dostepneTypyUbezpieczenia = EnumExtension.
            GetObservableCollection<KategoriaUbezpieczeniaDsv>();
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;

        public SubiektGtDoDsvUstawieniaViewModel(
            IDefinicjePolWlasnychSubiektGt subiekt,
            IWindowService windowService,
            IMessageBoxService messageService,
            IBazaUstawienPlikowych bazaUstawienPlikowych) : base(subiekt,windowService,messageService)
        {
            // The file store is checked first, so a null argument throws ArgumentNullException
            // before any settings file is read.
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));

            // Loading goes through the property setter, so change notifications for the commands
            // and the settings are raised at once.
            Ustawienia = bazaUstawienPlikowych.ZPliku<SubiektGtDoDsvUstawienia>(SubiektGtDoDsvUstawienia.NAZWA_PLIKU);
        }

        public SubiektGtDoDsvUstawienia Ustawienia
        {
            get => _ustawienia;
            // Equals skips the work when the same settings object, or null over null, is assigned
            // again. Otherwise every command property is announced as changed along with
            // Ustawienia, so bound controls read them again and get freshly created command
            // objects.
            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }
                _ustawienia = value;
                OnPropertyChanged(nameof(UstawieniaSzablon));
                OnPropertyChanged(nameof(UstawieniaWalutaPobrania));
                OnPropertyChanged(nameof(UstawieniaUbezpieczenie));
                OnPropertyChanged(nameof(UstawieniaWalutaUbezpieczenia));
                OnPropertyChanged(nameof(UstawieniaReferencjeInvoice));
                OnPropertyChanged(nameof(UstawieniaReferencjeZamowienie));
                OnPropertyChanged(nameof(UstawieniaReferencjeInne));
                OnPropertyChanged(nameof(UstawieniaReferencjeNadawca));
                OnPropertyChanged(nameof(UstawieniaReferencjeOdbiorca));
                OnPropertyChanged(nameof(UstawieniaLiczbaPaczek));
                OnPropertyChanged(nameof(UstawieniaWagaNetto));
                OnPropertyChanged(nameof(UstawieniaWagaCalkowita));
                OnPropertyChanged(nameof(UstawieniaOpisPaczki));
                OnPropertyChanged(nameof(UstawieniaOznaczeniePaczki));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// Uses the same notification pattern as Ustawienia: an equal collection is ignored, and a
        /// different one raises a notification for this property only.
        /// </summary>
        public ObservableCollection<ProduktDsvEnum> DostepneTypyProduktu
        {
            get => _dostepneTypyProduktu;
            set
            {
                if (Equals(_dostepneTypyProduktu, value))
                {
                    return;
                }
                _dostepneTypyProduktu = value;
                OnPropertyChanged(nameof(DostepneTypyProduktu));
            }
        }

        public ObservableCollection<TypIncotermDsvEnum> DostepneTypyPIncoterms
        {
            get => _dostepneTypyPIncoterms;
            set
            {
                if (Equals(_dostepneTypyPIncoterms, value))
                {
                    return;
                }
                _dostepneTypyPIncoterms = value;
                OnPropertyChanged(nameof(DostepneTypyPIncoterms));
            }
        }

        public ObservableCollection<TypPaczkiDsvEnum> DostepneTypyPaczek
        {
            get => _dostepneTypyPaczek;
            set
            {
                if (Equals(_dostepneTypyPaczek, value))
                {
                    return;
                }
                _dostepneTypyPaczek = value;
                OnPropertyChanged(nameof(DostepneTypyPaczek));
            }
        }

        public ObservableCollection<KategoriaUbezpieczeniaDsv> DostepneTypyUbezpieczenia
        {
            get => _dostepneTypyUbezpieczenia;
            set
            {
                if (Equals(_dostepneTypyUbezpieczenia, value))
                {
                    return;
                }
                _dostepneTypyUbezpieczenia = value;
                OnPropertyChanged(nameof(DostepneTypyUbezpieczenia));
            }
        }

        /// <summary>
        /// Every read of a command property builds a new RelayCommand whose can-execute check
        /// returns true, so the command is never disabled. The action reads Ustawienia when it
        /// runs, so it works on whatever settings object is current at that moment.
        /// </summary>
        public ICommand UstawieniaSzablon
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The text variant of the base-class helper takes no attribute kind, unlike
                    // the document-attribute commands below.
                    Ustawienia.Szablon = KonfiguracjaAtrybutowTekst(Ustawienia.Szablon);
                }, () => { return true; });
            }
        }
        public ICommand UstawieniaWalutaPobrania
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.WalutaPobrania = KonfiguracjaAtrybutowTekst(Ustawienia.WalutaPobrania);
                }, () => { return true; });
            }
        }

        public ICommand UstawieniaUbezpieczenie
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The insurance amount is configured as a real-number attribute, while its
                    // currency below uses a text attribute.
                    Ustawienia.Ubezpieczenie = KonfiguracjaAtrybutowDokumentow(Ustawienia.Ubezpieczenie, RodzajAtrybutu.LiczbaRzeczywista);
                }, () => { return true; });
            }
        }
        public ICommand UstawieniaWalutaUbezpieczenia
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.WalutaUbezpieczenia = KonfiguracjaAtrybutowDokumentow(Ustawienia.WalutaUbezpieczenia, RodzajAtrybutu.Tekst);
                }, () => { return true; });
            }
        }

        /// <summary>
        /// All five reference commands use text attributes. UstawieniaReferencjeZamowienie,
        /// UstawieniaReferencjeNadawca and UstawieniaReferencjeOdbiorca store into ReferencjeOrder,
        /// ReferencjeShippper and ReferencjeConsignee respectively, so the command names and
        /// setting names differ.
        /// </summary>
        public ICommand UstawieniaReferencjeInvoice
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.ReferencjeInvoice = KonfiguracjaAtrybutowDokumentow(Ustawienia.ReferencjeInvoice, RodzajAtrybutu.Tekst);
                }, () => { return true; });
            }
        }
        public ICommand UstawieniaReferencjeZamowienie
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.ReferencjeOrder = KonfiguracjaAtrybutowDokumentow(Ustawienia.ReferencjeOrder, RodzajAtrybutu.Tekst);
                }, () => { return true; });
            }
        }
        public ICommand UstawieniaReferencjeInne
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.ReferencjeInne = KonfiguracjaAtrybutowDokumentow(Ustawienia.ReferencjeInne, RodzajAtrybutu.Tekst);
                }, () => { return true; });
            }
        }
        public ICommand UstawieniaReferencjeNadawca
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.ReferencjeShippper = KonfiguracjaAtrybutowDokumentow(Ustawienia.ReferencjeShippper, RodzajAtrybutu.Tekst);
                }, () => { return true; });
            }
        }
        public ICommand UstawieniaReferencjeOdbiorca
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.ReferencjeConsignee = KonfiguracjaAtrybutowDokumentow(Ustawienia.ReferencjeConsignee, RodzajAtrybutu.Tekst);
                }, () => { return true; });
            }
        }
        public ICommand UstawieniaLiczbaPaczek
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The parcel count is the only setting configured as an integer attribute.
                    Ustawienia.LiczbaPaczek = KonfiguracjaAtrybutowDokumentow(Ustawienia.LiczbaPaczek, RodzajAtrybutu.LiczbaCalkowita);
                }, () => { return true; });
            }
        }

        /// <summary>
        /// Net weight and total parcel weight are both configured as real-number attributes.
        /// </summary>
        public ICommand UstawieniaWagaNetto
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.WagaNettoPaczki = KonfiguracjaAtrybutowDokumentow(Ustawienia.WagaNettoPaczki, RodzajAtrybutu.LiczbaRzeczywista);
                }, () => { return true; });
            }
        }

        public ICommand UstawieniaWagaCalkowita
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.WagaCalkowita = KonfiguracjaAtrybutowDokumentow(Ustawienia.WagaCalkowita, RodzajAtrybutu.LiczbaRzeczywista);
                }, () => { return true; });
            }
        }
        public ICommand UstawieniaOpisPaczki
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The parcel description and parcel marking are text attributes, like the
                    // references.
                    Ustawienia.OpisPaczki = KonfiguracjaAtrybutowDokumentow(Ustawienia.OpisPaczki, RodzajAtrybutu.Tekst);
                }, () => { return true; });
            }
        }
        public ICommand UstawieniaOznaczeniePaczki
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.OznaczeniePaczki = KonfiguracjaAtrybutowDokumentow(Ustawienia.OznaczeniePaczki, RodzajAtrybutu.Tekst);
                }, () => { return true; });
            }
        }

        /// <summary>
        /// Saves by writing the current settings object through the file store, then returns true.
        /// If the write throws, the exception propagates and no value is returned.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);

            return true;
        }
    }
}
