/*
 * Edits the Allegro-to-DHL-ParcelShop processing settings: the constructor loads them through the
 * file-settings store under AllegroDoDhlPSUstawienia.NAZWA_PLIKU and offers the
 * TypPaczkiDhlParcelShop values as package-type choices. Six commands each hand one sub-setting to
 * a Konfiguruj method from UstawieniaPrzetwarzaniaAllegroViewModelBase and store the result back
 * on the settings object. PrzedZapisem saves the object through the same store and lets the save
 * proceed.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.ALLEGRO.DO_LISTU.DHL_PARCELSHOP;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;

namespace DorvaTor.View.ALLEGRO.DO_LISTU.DHL_PS
{
    public class AllegroDoDhlPSUstawieniaViewModel : UstawieniaPrzetwarzaniaAllegroViewModelBase
    {
        /// <summary>
        /// Set in the constructor before the load, since the load reads through it, and used again
        /// by PrzedZapisem to persist.
        /// </summary>
        private IBazaUstawienPlikowych _bazaUstawien;
        private AllegroDoDhlPSUstawienia _ustawienia;
        public AllegroDoDhlPSUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // After the base helper lets the change through, bindings are told to re-read the
                // six command properties defined below and then Ustawienia.
                if (TrwaUstawianieWartosci(ref _ustawienia, value)) return;
                NotifyPropertyChanged(nameof(UstawieniaUbezpieczenia));
                NotifyPropertyChanged(nameof(UstawieniaReferencji));
                NotifyPropertyChanged(nameof(UstawieniaZawartosci));
                NotifyPropertyChanged(nameof(UstawieniaMpk));
                NotifyPropertyChanged(nameof(UstawieniaWagi));
                NotifyPropertyChanged(nameof(UstawieniaWymiarow));
                NotifyPropertyChanged(nameof(Ustawienia));
            }
        }

        private ObservableCollection<TypPaczkiDhlParcelShop> _dostepneTypyPaczek;

        public ObservableCollection<TypPaczkiDhlParcelShop> DostepneTypyPaczek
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

        public AllegroDoDhlPSUstawieniaViewModel(IBazaUstawienPlikowych bazaUstawien,
          IWindowService windowService) : base(windowService)
        {
            _bazaUstawien = bazaUstawien;
            Ustawienia = _bazaUstawien.ZPliku<AllegroDoDhlPSUstawienia>(AllegroDoDhlPSUstawienia.NAZWA_PLIKU);
            // Built after the settings are loaded and independent of them.
            DostepneTypyPaczek = EnumExtension.GetObservableCollection<TypPaczkiDhlParcelShop>();
        }

        /// <summary>
        /// Always executable; reading the property returns a new RelayCommand each time.
        /// </summary>
        public ICommand UstawieniaUbezpieczenia => new RelayCommand(UstawieniaUbezpieczeniaExecute, () => true);

        public void UstawieniaUbezpieczeniaExecute()
        {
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
            // Uses KonfigurujOpis, the same base method as Referencja and Mpk, with OpisZawartosci
            // as both input and target.
            Ustawienia.OpisZawartosci = KonfigurujOpis(Ustawienia.OpisZawartosci);
        }

        public ICommand UstawieniaMpk => new RelayCommand(UstawieniaMpkExecute, () => true);

        public void UstawieniaMpkExecute()
        {
            Ustawienia.Mpk = KonfigurujOpis(Ustawienia.Mpk);
        }


        public ICommand UstawieniaWagi => new RelayCommand(UstawieniaWagiExecute, () => true);

        public void UstawieniaWagiExecute()
        {
            // Writing the sub-setting onto the existing object bypasses the Ustawienia setter, so
            // no notification from this class follows.
            Ustawienia.Waga = KonfigurujWage(Ustawienia.Waga);
        }

        public ICommand UstawieniaWymiarow => new RelayCommand(UstawieniaWymiarowExecute, () => true);

        public void UstawieniaWymiarowExecute()
        {
            Ustawienia.Wymiary = KonfigurujWymiary(Ustawienia.Wymiary);
        }

        /// <summary>
        /// Returns true only after DoPliku returns; an exception from the write propagates out.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawien.DoPliku(Ustawienia);
            return true;
        }
    }
}
