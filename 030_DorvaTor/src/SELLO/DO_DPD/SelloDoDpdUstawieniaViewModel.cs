/*
 * View model for the Sello-to-DPD settings screen. It holds one SelloDoDpdUstawienia object,
 * exposes commands that open the base class editors for weight, parcel count, dimensions,
 * insurance, description and three reference numbers, and writes the result back into that object.
 * Before saving, it persists the settings through the file-based settings store.
 */
using System;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SELLO.DO_LISTU_COMMON;
using DorvaTor.View.COMMON;

namespace DorvaTor.SELLO.DO_DPD
{
    [Serializable]
    public class SelloDoDpdUstawieniaViewModel : UstawieniaPrzetwarzaniaSelloViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;

        public SelloDoDpdUstawieniaViewModel(SelloDoDpdUstawienia ustawienia,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            IWindowService windowService, IMessageBoxService messageService)
            : base(windowService, messageService)
        {
            Ustawienia = ustawienia;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
        }

        private SelloDoDpdUstawienia _ustawienia;

        public SelloDoDpdUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Assigning the same instance raises nothing. Because each command getter builds a
                // new RelayCommand, raising change notifications for the command properties makes
                // bindings fetch commands tied to the new settings object.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(UstawieniaWagi));
                OnPropertyChanged(nameof(UstawieniaLiczbyPaczek));
                OnPropertyChanged(nameof(UstawieniaWymiarow));
                OnPropertyChanged(nameof(UstawieniaUbezpieczenia));
                OnPropertyChanged(nameof(UstawieniaOpisu));
                OnPropertyChanged(nameof(UstawieniaRef1));
                OnPropertyChanged(nameof(UstawieniaRef2));
                OnPropertyChanged(nameof(UstawieniaRef3));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// Each execute passes the current value to an editor from the base class and stores what
        /// it returns. CanExecute follows the matching V2 flag on the settings, except for the
        /// parcel count, which is always enabled. The description and all three reference commands
        /// share KonfiguracjaOpisu.
        /// </summary>
        public ICommand UstawieniaWagi => new RelayCommand(() => { Ustawienia.Waga = KonfigurujWage(Ustawienia.Waga); }, () => Ustawienia.UstawieniaWagiV2);
        public ICommand UstawieniaLiczbyPaczek => new RelayCommand(() => { Ustawienia.LiczbaPaczek = KonfigurujLiczbePaczek(Ustawienia.LiczbaPaczek); }, () => true);
        public ICommand UstawieniaWymiarow => new RelayCommand(() => { Ustawienia.Wymiary = KonfigurujWymiary(Ustawienia.Wymiary); }, () => Ustawienia.UstawieniaWymiarowV2);
        public ICommand UstawieniaUbezpieczenia => new RelayCommand(() => { Ustawienia.Ubezpieczenie = KonfiguracjaUbezpieczenia(Ustawienia.Ubezpieczenie); }, () => Ustawienia.UstawieniaUbezpieczenieV2);
        public ICommand UstawieniaOpisu => new RelayCommand(() => { Ustawienia.Opis = KonfiguracjaOpisu(Ustawienia.Opis); }, () => Ustawienia.UstawieniaOpisuV2);
        public ICommand UstawieniaRef1 => new RelayCommand(() => { Ustawienia.NrRef1 = KonfiguracjaOpisu(Ustawienia.NrRef1); }, () => Ustawienia.UstawieniaNrRef1V2);
        public ICommand UstawieniaRef2 => new RelayCommand(() => { Ustawienia.NrRef2 = KonfiguracjaOpisu(Ustawienia.NrRef2); }, () => Ustawienia.UstawieniaNrRef2V2);
        public ICommand UstawieniaRef3 => new RelayCommand(() => { Ustawienia.NrRef3 = KonfiguracjaOpisu(Ustawienia.NrRef3); }, () => Ustawienia.UstawieniaNrRef3V2);

        /// <summary>
        /// Writes the whole settings object to the file store and always returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
