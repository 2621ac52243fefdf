/*
 * View model for a courier export settings window. It loads its settings object from a file store
 * in the constructor and writes it back in PrzedZapisem. Each command property builds a new,
 * always-executable RelayCommand on every read. Running a command opens one of the base class's
 * configuration dialogs for a single settings field and stores the returned value in that field.
 * Replacing Ustawienia raises change notifications for every command property as well, so bound
 * controls re-read them.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.WFMAG.VIEW;

namespace DorvaTor.WFMAG.DO_POCZTY
{
    public class WfMagDoValroviaKurier2021UstawieniaViewModel : UstawieniaWfMagViewModelBase
    {
        /// <summary>
        /// The same store is used for reading in the constructor and for writing in PrzedZapisem,
        /// so both use the file named by WfMagDoValroviaKurier2021Ustawienia.NAZWA_PLIKU.
        /// </summary>
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private WfMagDoValroviaKurier2021Ustawienia _ustawienia;
        /// <summary>
        /// Filled once in the constructor from the FormatValrovia2021Type enum values.
        /// </summary>
        private ObservableCollection<FormatValrovia2021Type> _dostepneFormaty;

        public WfMagDoValroviaKurier2021UstawieniaViewModel(IWindowService windowService,
            IMessageBoxService messageService, IBazaUstawienPlikowych bazaUstawienPlikowych)
            : base(windowService, messageService)
        {
            // The null check must come first because the very next line reads from the store.
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            // Assigned through the property setter rather than the field, so the usual change
            // notifications are raised during construction.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<WfMagDoValroviaKurier2021Ustawienia>(WfMagDoValroviaKurier2021Ustawienia.NAZWA_PLIKU);
            DostepneFormaty = EnumExtension.GetObservableCollection<FormatValrovia2021Type>();
        }

        public WfMagDoValroviaKurier2021Ustawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // The Equals check skips notifications when the same object, or one equal to it,
                // is assigned again.
                if (Equals(_ustawienia, value))
                    return;
                _ustawienia = value;
                // The command getters create new instances on each read, so these notifications
                // make bindings fetch fresh commands together with the new settings object.
                OnPropertyChanged(nameof(UstawieniaWaga));
                OnPropertyChanged(nameof(UstawieniaZawartosc));
                OnPropertyChanged(nameof(UstawieniaOpis));
                OnPropertyChanged(nameof(UstawieniaNumerReferencyjny));
                OnPropertyChanged(nameof(UstawieniaTytulPobrania));
                OnPropertyChanged(nameof(UstawieniaUbezpieczenie));
                OnPropertyChanged(nameof(UstawieniaWartosc));
                OnPropertyChanged(nameof(UstawieniaPunktOdbioru));
                OnPropertyChanged(nameof(UstawieniaWspolne));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<FormatValrovia2021Type> DostepneFormaty
        {
            get => _dostepneFormaty;
            set
            {
                if (Equals(_dostepneFormaty, value))
                    return;
                _dostepneFormaty = value;
                OnPropertyChanged(nameof(DostepneFormaty));
            }
        }

        /// <summary>
        /// Weight is configured as a real-number attribute. The dialog receives the current value,
        /// and whatever it returns replaces the field.
        /// </summary>
        public ICommand UstawieniaWaga
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The lambda reads Ustawienia when it runs, not when the command is created,
                    // so it always edits the settings object current at click time.
                    Ustawienia.Waga = KonfiguracjaAtrybutowDokumentow(Ustawienia.Waga,RodzajAtrybutu.LiczbaRzeczywista);
                }, () => true);
            }
        }

        public ICommand UstawieniaZawartosc
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Text-type attributes (content, description, reference number, payment title)
                    // all follow this same read-dialog-assign pattern.
                    Ustawienia.Zawartosc = KonfiguracjaAtrybutowDokumentow(Ustawienia.Zawartosc, RodzajAtrybutu.Tekst);
                }, () => true);
            }
        }

        public ICommand UstawieniaOpis
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.Opis = KonfiguracjaAtrybutowDokumentow(Ustawienia.Opis, RodzajAtrybutu.Tekst);
                }, () => true);
            }
        }

        public ICommand UstawieniaNumerReferencyjny
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.NumerReferencyjny = KonfiguracjaAtrybutowDokumentow(Ustawienia.NumerReferencyjny, RodzajAtrybutu.Tekst);

                }, () => true);
            }
        }

        public ICommand UstawieniaTytulPobrania
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.TytulPobrania = KonfiguracjaAtrybutowDokumentow(Ustawienia.TytulPobrania, RodzajAtrybutu.Tekst);

                }, () => true);
            }
        }

        public ICommand UstawieniaUbezpieczenie
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Insurance and value are configured as real numbers, like weight.
                    Ustawienia.Ubezpieczenie = KonfiguracjaAtrybutowDokumentow(Ustawienia.Ubezpieczenie,
                        RodzajAtrybutu.LiczbaRzeczywista);
                }, () => true);
            }
        }

        public ICommand UstawieniaWartosc
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Ustawienia.Wartosc = KonfiguracjaAtrybutowDokumentow(Ustawienia.Wartosc, RodzajAtrybutu.LiczbaRzeczywista);
                }, () => true);
            }
        }

        public ICommand UstawieniaPunktOdbioru
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Uses a different base helper, UstawieniaWyboruAtrybutu, which takes a
                    // caption in addition to the attribute kind.
                    Ustawienia.PunktOdbioru = UstawieniaWyboruAtrybutu(Ustawienia.PunktOdbioru, RodzajAtrybutu.Tekst, "Punkt odbioru");

                }, () => true);
            }
        }

        public ICommand UstawieniaWspolne
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The property-grid dialog result is cast back to the services type. An object
                    // of any other type throws InvalidCastException here, while a null result is
                    // stored as null.
                    Ustawienia.Wspolne.Uslugi = (Valrovia2021KurierUslugiWspolne)KonfiguracjaPropertyGrid(Ustawienia.Wspolne.Uslugi,
                        "Usługi dodatkowe", MessageService);


                }, () => true);
            }
        }

        /// <summary>
        /// Saves the whole settings object to its file and returns true unconditionally. An
        /// exception thrown by DoPliku propagates to the caller.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
