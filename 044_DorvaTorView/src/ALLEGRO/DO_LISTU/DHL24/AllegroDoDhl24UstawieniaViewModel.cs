/*
 * Edits the Allegro-to-DHL24 processing settings: the constructor reads them through the
 * file-settings store under AllegroDoDhl24Ustawienia.NAZWA_PLIKU and fills the package-type and
 * service-type choice lists from their enums. Each command passes one sub-setting of Ustawienia to
 * a Konfiguruj method inherited from the base class and writes the returned value back onto the
 * same settings object. PrzedZapisem writes the whole object back through the same store before
 * reporting that the save may go ahead.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.ALLEGRO.DO_LISTU.DHL;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;

namespace DorvaTor.View.ALLEGRO.DO_LISTU.DHL24
{
    public class AllegroDoDhl24UstawieniaViewModel : UstawieniaPrzetwarzaniaAllegroViewModelBase
    {
        /// <summary>
        /// baza w ktorei znajduje sie Ustawienia
        /// </summary>
        private IBazaUstawienPlikowych _baza;

        /// <summary>
        /// Loaded once in the constructor and written back in PrzedZapisem; the commands change
        /// this same instance in between.
        /// </summary>
        private AllegroDoDhl24Ustawienia _ustawienia;
        public AllegroDoDhl24Ustawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Notifications go out for each command property and then for Ustawienia itself,
                // so bindings re-read all of them after a swap; the command getters build a new
                // RelayCommand on each read.
                if (TrwaUstawianieWartosci(ref _ustawienia, value)) return;
                NotifyPropertyChanged(nameof(UstawieniaUbezpieczenia));
                NotifyPropertyChanged(nameof(UstawieniaReferencji));
                NotifyPropertyChanged(nameof(UstawieniaZawartosci));
                NotifyPropertyChanged(nameof(UstawieniaMpk));
                NotifyPropertyChanged(nameof(UstawieniaKomentarza));
                NotifyPropertyChanged(nameof(UstawieniaWagi));
                NotifyPropertyChanged(nameof(UstawieniaWymiarow));
                NotifyPropertyChanged(nameof(Ustawienia));
            }
        }

        private ObservableCollection<TypPaczkiDhl24> _dostepneTypyPaczek;

        public ObservableCollection<TypPaczkiDhl24> DostepneTypyPaczek
        {
            get
            {
                return _dostepneTypyPaczek;
            }
            set
            {
                if (TrwaUstawianieWartosci(ref _dostepneTypyPaczek, value)) return;
                NotifyPropertyChanged(nameof(DostepneTypyPaczek));
            }
        }
        private ObservableCollection<TypUslugiDhl24> _dostepneTypyUslug;

        public ObservableCollection<TypUslugiDhl24> DostepneTypyUslug
        {
            get
            {
                return _dostepneTypyUslug;
            }
            set
            {
                if (TrwaUstawianieWartosci(ref _dostepneTypyUslug, value)) return;
                NotifyPropertyChanged(nameof(DostepneTypyUslug));
            }
        }

        public AllegroDoDhl24UstawieniaViewModel(IBazaUstawienPlikowych baza,
          IWindowService windowService) : base(windowService)
        {
            // _baza must be assigned first because the next line loads Ustawienia through it, and
            // PrzedZapisem saves through the same store.
            _baza = baza;
            Ustawienia = _baza.ZPliku<AllegroDoDhl24Ustawienia>(AllegroDoDhl24Ustawienia.NAZWA_PLIKU);
            // The choice lists come from EnumExtension.GetObservableCollection and are set after
            // Ustawienia, so they do not depend on the loaded settings.
            DostepneTypyPaczek = EnumExtension.GetObservableCollection<TypPaczkiDhl24>();
            DostepneTypyUslug = EnumExtension.GetObservableCollection<TypUslugiDhl24>();
        }

        /// <summary>
        /// canExecute is always true, and a new RelayCommand is created on each read of the
        /// property.
        /// </summary>
        public ICommand UstawieniaUbezpieczenia => new RelayCommand(UstawieniaUbezpieczeniaExecute, () => true);

        public void UstawieniaUbezpieczeniaExecute()
        {
            // Assigns to the settings object directly, so the Ustawienia setter and its
            // notifications do not run; the base method receives the current value and its return
            // replaces it.
            Ustawienia.Ubezpieczenie = KonfigurujUbezpieczenie(Ustawienia.Ubezpieczenie);
        }


        public ICommand UstawieniaReferencji => new RelayCommand(UstawieniaReferencjiExecute, () => true);

        public void UstawieniaReferencjiExecute()
        {
            Ustawienia.Referencja = KonfigurujOpis(Ustawienia.Referencja);
        }


        public ICommand UstawieniaZawartosci => new RelayCommand(UstawieniaZawartosciExecute, () => true);

        public void UstawieniaZawartosciExecute()
        {
            Ustawienia.Opis = KonfigurujOpis(Ustawienia.Opis);
        }

        public ICommand UstawieniaMpk => new RelayCommand(UstawieniaMpkExecute, () => true);

        public void UstawieniaMpkExecute()
        {
            Ustawienia.Mpk = KonfigurujOpis(Ustawienia.Mpk);
        }

        public ICommand UstawieniaKomentarza => new RelayCommand(UstawieniaKomentarzaExecute, () => true);

        public void UstawieniaKomentarzaExecute()
        {
            Ustawienia.Komentarz = KonfigurujOpis(Ustawienia.Komentarz);
        }


        public ICommand UstawieniaWagi => new RelayCommand(UstawieniaWagiExecute, () => true);

        public void UstawieniaWagiExecute()
        {
            Ustawienia.Waga = KonfigurujWage(Ustawienia.Waga);
        }

        public ICommand UstawieniaWymiarow => new RelayCommand(UstawieniaWymiarowExecute, () => true);

        public void UstawieniaWymiarowExecute()
        {
            Ustawienia.Wymiary = KonfigurujWymiary(Ustawienia.Wymiary);
        }

        /// <summary>
        /// Writes the edited settings through _baza.DoPliku and then returns true; an exception
        /// from the write leaves the method before the return.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _baza.DoPliku(Ustawienia);
            return true;
        }
    }
}
