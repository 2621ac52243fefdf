/*
 * Edits the Allegro-to-DPD processing settings. Unlike the other carrier screens here, the
 * constructor receives the settings object from its caller instead of loading it, and the
 * file-settings store is used only by PrzedZapisem to write that object back. Each command passes
 * one sub-setting, including three separate references and the description, to a Konfiguruj method
 * from the base class and assigns the result back, while the OdbiorWlasny values are offered as a
 * choice list.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.ALLEGRO.DO_LISTU.DPD;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;

namespace DorvaTor.View.ALLEGRO.DO_LISTU.DPD
{
    public class AllegroDoDpdUstawieniaViewModel : UstawieniaPrzetwarzaniaAllegroViewModelBase
    {
        /// <summary>
        /// baza w ktorei znajduje sie Ustawienia
        /// </summary>
        private IBazaUstawienPlikowych _baza;

        /// <summary>
        /// Set from the constructor argument rather than loaded from a file; commands and
        /// PrzedZapisem act on whatever instance this holds.
        /// </summary>
        private AllegroDoDpdUstawienia _ustawienia;
        public AllegroDoDpdUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Notifies the seven command properties, three reference commands among them, and
                // then Ustawienia once a change goes through.
                if (TrwaUstawianieWartosci(ref _ustawienia, value)) return;
                NotifyPropertyChanged(nameof(UstawieniaUbezpieczenia));
                NotifyPropertyChanged(nameof(UstawieniaReferencji));
                NotifyPropertyChanged(nameof(UstawieniaReferencji2));
                NotifyPropertyChanged(nameof(UstawieniaReferencji3));
                NotifyPropertyChanged(nameof(UstawieniaOpisu));
                NotifyPropertyChanged(nameof(UstawieniaWagi));
                NotifyPropertyChanged(nameof(UstawieniaWymiarow));
                NotifyPropertyChanged(nameof(Ustawienia));
            }
        }

        private ObservableCollection<OdbiorWlasny> _dostepneOdbioryWlasne;

        public ObservableCollection<OdbiorWlasny> DostepneOdbioryWlasne
        {
            get
            {
                return _dostepneOdbioryWlasne;
            }
            set
            {
                if (TrwaUstawianieWartosci(ref _dostepneOdbioryWlasne, value)) return;
                NotifyPropertyChanged(nameof(DostepneOdbioryWlasne));
            }
        }

        public AllegroDoDpdUstawieniaViewModel(IBazaUstawienPlikowych baza,IWindowService windowService,
            AllegroDoDpdUstawienia ustawienia) : base(windowService)
        {
            // _baza is not read here; it is kept only for the save in PrzedZapisem.
            _baza = baza;
            Ustawienia = ustawienia;
            // The only choice list on this screen; it does not depend on the settings just
            // assigned.
            DostepneOdbioryWlasne = EnumExtension.GetObservableCollection<OdbiorWlasny>(); 
        }


        /// <summary>
        /// Every command here is always executable and is rebuilt on each property read.
        /// </summary>
        public ICommand UstawieniaUbezpieczenia => new RelayCommand(UstawieniaUbezpieczeniaExecute, () => true);

        public void UstawieniaUbezpieczeniaExecute()
        {
            Ustawienia.Ubezpieczenie = KonfigurujUbezpieczenie(Ustawienia.Ubezpieczenie);
        }


        /// <summary>
        /// Despite its unnumbered name, this command edits Referencja1; Referencja2 and Referencja3
        /// have their own commands below.
        /// </summary>
        public ICommand UstawieniaReferencji => new RelayCommand(UstawieniaReferencjiExecute, () => true);

        public void UstawieniaReferencjiExecute()
        {
            Ustawienia.Referencja1 = KonfigurujOpis(Ustawienia.Referencja1);
        }

        public ICommand UstawieniaReferencji2 => new RelayCommand(UstawieniaReferencji2Execute, () => true);

        public void UstawieniaReferencji2Execute()
        {
            Ustawienia.Referencja2 = KonfigurujOpis(Ustawienia.Referencja2);
        }

        public ICommand UstawieniaReferencji3 => new RelayCommand(UstawieniaReferencji3Execute, () => true);

        public void UstawieniaReferencji3Execute()
        {
            Ustawienia.Referencja3 = KonfigurujOpis(Ustawienia.Referencja3);
        }


        public ICommand UstawieniaOpisu => new RelayCommand(UstawieniaOpisuExecute, () => true);

        public void UstawieniaOpisuExecute()
        {
            // Sub-settings are assigned on the existing object, so the Ustawienia setter and its
            // notifications are not triggered.
            Ustawienia.Opis = KonfigurujOpis(Ustawienia.Opis);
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
        /// Writes Ustawienia, with all command edits applied, through _baza and then returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _baza.DoPliku(Ustawienia);
            return true;
        }
    }
}
