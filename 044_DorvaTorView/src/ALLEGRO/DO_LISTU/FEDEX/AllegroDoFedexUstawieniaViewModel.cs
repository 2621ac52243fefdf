/*
 * Backs a settings screen for FedEx shipments, built from Allegro data, using an
 * AllegroDoFedexUstawienia object that the caller passes in rather than one loaded here. The
 * screen offers two pick lists: package kinds and notification descriptions. Each command passes
 * one field of the settings through a Konfiguruj* helper from the base class and writes the
 * returned value back into the same object. PrzedZapisem persists the edited object through the
 * settings store and always returns true.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.FEDEX;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;
using System.Windows.Input;
using static DorvaTor.ModelSTD.ROZSZEZENIA.EnumExtension;
using static DorvaTor.ModelSTD.ROZSZEZENIA.CollectionExtension;

namespace DorvaTor.View.ALLEGRO.DO_LISTU.FEDEX
{
    public class AllegroDoFedexUstawieniaViewModel : UstawieniaPrzetwarzaniaAllegroViewModelBase
    {
        /// <summary>
        /// Settings store, used only by PrzedZapisem to write the edited settings.
        /// </summary>
        IBazaUstawienPlikowych _baza;

        AllegroDoFedexUstawienia _ustawienia;
        public AllegroDoFedexUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Assigning the same instance again raises no notifications.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                // The command properties build a new RelayCommand on every get, so raising their
                // names makes bindings fetch fresh commands for the new settings object.
                OnPropertyChanged(nameof(UstawieniaUbezpieczenia));
                OnPropertyChanged(nameof(UstawieniaWagi));
                OnPropertyChanged(nameof(UstawieniaWymiarow));
                OnPropertyChanged(nameof(UstawieniaLiczbyPaczek));
                OnPropertyChanged(nameof(UstawieniaOpisu));
                OnPropertyChanged(nameof(UstawieniaUwag));
                OnPropertyChanged(nameof(UstawieniaMpk));
                OnPropertyChanged(nameof(UstawieniaNumeruZewnetrznego));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        ObservableCollection<RodzajPaczki> _dostepneRodzajePaczek;
        public ObservableCollection<RodzajPaczki> DostepneRodzajePaczek
        {
            get { return _dostepneRodzajePaczek; }
            set
            {
                if (Equals(_dostepneRodzajePaczek, value)) return;
                _dostepneRodzajePaczek = value;
                OnPropertyChanged(nameof(DostepneRodzajePaczek));
            }
        }

        ObservableCollection<string> _dostepneRodzajePowiadomien;
        public ObservableCollection<string> DostepneRodzajePowiadomien
        {
            get { return _dostepneRodzajePowiadomien; }
            set
            {
                if (Equals(_dostepneRodzajePowiadomien, value)) return;
                _dostepneRodzajePowiadomien = value;
                OnPropertyChanged(nameof(DostepneRodzajePowiadomien));
            }
        }

        /// <summary>
        /// The ustawienia argument must not be null, because every command reads and writes fields
        /// on Ustawienia when it runs.
        /// </summary>
        public AllegroDoFedexUstawieniaViewModel(IBazaUstawienPlikowych baza, IWindowService windowService,
            AllegroDoFedexUstawienia ustawienia) : base(windowService)
        {
            _baza = baza;
            Ustawienia = ustawienia;
            // Package kinds are filled from the RodzajPaczki type through the EnumExtension
            // helper.
            DostepneRodzajePaczek = GetObservableCollection<RodzajPaczki>();
            // Notification options are the description strings from GetOpisy, not the
            // RodzajPowiadomieniaFedEx values themselves, so the bound selection is text.
            DostepneRodzajePowiadomien = GetOpisy<RodzajPowiadomieniaFedEx>().ToObservableCollection();
        }

        /// <summary>
        /// Every command can always execute. Its body hands the current value to a base-class
        /// helper and stores whatever the helper returns.
        /// </summary>
        public ICommand UstawieniaUbezpieczenia => new RelayCommand(() =>
        {
            Ustawienia.Ubezpieczenie = KonfigurujUbezpieczenie(Ustawienia.Ubezpieczenie);
        }, () => true);
        public ICommand UstawieniaWagi => new RelayCommand(() =>
        {
            Ustawienia.Waga = KonfigurujWage(Ustawienia.Waga);
        }, () => true);
        public ICommand UstawieniaWymiarow => new RelayCommand(() =>
        {
            Ustawienia.Wymiary = KonfigurujWymiary(Ustawienia.Wymiary);
        }, () => true);
        public ICommand UstawieniaLiczbyPaczek => new RelayCommand(() =>
        {
            Ustawienia.LiczbaPaczek = KonfigurujLiczbePaczek(Ustawienia.LiczbaPaczek);
        }, () => true);
        public ICommand UstawieniaOpisu => new RelayCommand(() =>
        {
            Ustawienia.Opis = KonfigurujOpis(Ustawienia.Opis);
        }, () => true);
        /// <summary>
        /// Uwagi, Mpk and NumerZewnetrzny reuse KonfigurujOpis, the same editor used for the
        /// description field.
        /// </summary>
        public ICommand UstawieniaUwag => new RelayCommand(() =>
        {
            Ustawienia.Uwagi = KonfigurujOpis(Ustawienia.Uwagi);
        }, () => true);
        public ICommand UstawieniaMpk => new RelayCommand(() =>
        {
            Ustawienia.Mpk = KonfigurujOpis(Ustawienia.Mpk);
        }, () => true);
        public ICommand UstawieniaNumeruZewnetrznego => new RelayCommand(() =>
        {
            Ustawienia.NumerZewnetrzny = KonfigurujOpis(Ustawienia.NumerZewnetrzny);
        }, () => true);


        /// <summary>
        /// Writes the edited settings to the file store and always returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _baza.DoPliku(Ustawienia);
            return true;
        }
    }
}
