/*
 * Backs the settings screen for converting Sello parcels to SUUS waybills. The constructor loads a
 * SelloDoSuusUstawienia object from its settings file and fills three option lists from the SUUS
 * trade-term, order-type and packaging-symbol enums for the view to bind to. Six commands each
 * hand one sub-setting to an inherited configuration method and store what it returns back into
 * the loaded object. PrzedZapisem writes that object back through the same settings store.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SELLO.DO_LISTU_COMMON;
using DorvaTor.View.COMMON;

namespace DorvaTor.SELLO.DO_SUUS
{
    public class SelloDoSuusUstawieniaViewModel : UstawieniaPrzetwarzaniaSelloViewModelBase

    {
        private IWindowService _windowService;
        private IMessageBoxService _messageServcie;
        private IBazaUstawienPlikowych _baza;
        /// <summary>
        /// Holds the loaded settings; the commands change its members in place rather than
        /// replacing it.
        /// </summary>
        private SelloDoSuusUstawienia _ustawienia;
        private ObservableCollection<FormulaHandlowaSuus> _dostepneFormulyHandlowe;
        private ObservableCollection<TypZleceniaSuus> _dostepneTypyZlecenia;
        private ObservableCollection<SymbolOpakowaniaSuus> _dostepneSymboleOpakowan;

   


        public SelloDoSuusUstawieniaViewModel(IBazaUstawienPlikowych baza, IWindowService windowService, IMessageBoxService messageServcie) : base(windowService, messageServcie)
        {
            _baza = baza;
            _messageServcie = messageServcie;
            _messageServcie = messageServcie;
          
            // Whatever ZPliku returns becomes Ustawienia, so every command below reads and writes
            // that instance.
            Ustawienia = _baza.ZPliku<SelloDoSuusUstawienia>(SelloDoSuusUstawienia.NAZWA_PLIKU);

            DostepneFormulyHandlowe = EnumExtension.GetObservableCollection<FormulaHandlowaSuus>();
            DostepneTypyZlecenia = EnumExtension.GetObservableCollection<TypZleceniaSuus>();
            DostepneSymboleOpakowan = EnumExtension.GetObservableCollection<SymbolOpakowaniaSuus>();
        }


        /// <summary>
        /// Replacing the settings object re-notifies all six command properties as well as
        /// Ustawienia itself; the setter returns early, without notifications, when Equals finds
        /// the new value equal to the current one.
        /// </summary>
        public SelloDoSuusUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(() => UstawieniaNumeruReferencyjnego);
                OnPropertyChanged(() => UstawieniaUwag);
                OnPropertyChanged(() => UstawieniaOpisuTowaru);
                OnPropertyChanged(() => UstawieniaUbezpieczenia);
                OnPropertyChanged(() => UstawieniaWymiarow);
                OnPropertyChanged(() => UstawieniaWagi);
                OnPropertyChanged(() => Ustawienia);
            }
        }

        /// <summary>
        /// Filled once in the constructor from the enum's values; the setter lets the list be
        /// swapped with a change notification.
        /// </summary>
        public ObservableCollection<FormulaHandlowaSuus> DostepneFormulyHandlowe
        {
            get { return _dostepneFormulyHandlowe; }
            set
            {
                if (Equals(_dostepneFormulyHandlowe, value)) return;
                _dostepneFormulyHandlowe = value;
                OnPropertyChanged(() => DostepneFormulyHandlowe);
            }
        }

        public ObservableCollection<TypZleceniaSuus> DostepneTypyZlecenia
        {
            get { return _dostepneTypyZlecenia; }
            set
            {
                if (Equals(_dostepneTypyZlecenia, value)) return;
                _dostepneTypyZlecenia = value;
                OnPropertyChanged(() => DostepneTypyZlecenia);
            }
        }

        public ObservableCollection<SymbolOpakowaniaSuus> DostepneSymboleOpakowan
        {
            get { return _dostepneSymboleOpakowan; }
            set
            {
                if (Equals(_dostepneSymboleOpakowan, value)) return;
                _dostepneSymboleOpakowan = value;
                OnPropertyChanged(() => DostepneSymboleOpakowan);
            }
        }



        /// <summary>
        /// As with the other five commands, every read of this property builds a new RelayCommand
        /// whose can-execute check always returns true, so the command is never disabled.
        /// </summary>
        public ICommand UstawieniaNumeruReferencyjnego
        {
            get { return new RelayCommand(UstawieniaNumeruReferencyjnegoExecute, CanUstawieniaNumeruReferencyjnegoExecute); }
        }

        public bool CanUstawieniaNumeruReferencyjnegoExecute()
        {
            return true;
        }

        /// <summary>
        /// The current NumerReferencyjny is handed to the inherited KonfiguracjaOpisu and whatever
        /// it returns replaces it; Uwagi and OpisTowarow use the same method.
        /// </summary>
        public void UstawieniaNumeruReferencyjnegoExecute()
        {
            Ustawienia.NumerReferencyjny=KonfiguracjaOpisu(Ustawienia.NumerReferencyjny);
        }


        public ICommand UstawieniaUwag
        {
            get { return new RelayCommand(UstawieniaUwagExecute, CanUstawieniaUwagExecute); }
        }

        public bool CanUstawieniaUwagExecute()
        {
            return true;
        }

        public void UstawieniaUwagExecute()
        {
            Ustawienia.Uwagi=KonfiguracjaOpisu(Ustawienia.Uwagi);
        }


        public ICommand UstawieniaOpisuTowaru
        {
            get { return new RelayCommand(UstawieniaOpisuTowaruExecute, CanUstawieniaOpisuTowaruExecute); }
        }

        public bool CanUstawieniaOpisuTowaruExecute()
        {
            return true;
        }

        public void UstawieniaOpisuTowaruExecute()
        {
            Ustawienia.OpisTowarow=KonfiguracjaOpisu(Ustawienia.OpisTowarow);
        }


        public ICommand UstawieniaUbezpieczenia
        {
            get { return new RelayCommand(UstawieniaUbezpieczeniaExecute, CanUstawieniaUbezpieczeniaExecute); }
        }

        public bool CanUstawieniaUbezpieczeniaExecute()
        {
            return true;
        }

        public void UstawieniaUbezpieczeniaExecute()
        {
            // Insurance goes through KonfiguracjaUbezpieczenia instead, and its result likewise
            // overwrites the stored setting.
            Ustawienia.Ubezpieczenie=KonfiguracjaUbezpieczenia(Ustawienia.Ubezpieczenie);
        }


    
        

        public ICommand UstawieniaWymiarow
        {
            get { return new RelayCommand(UstawieniaWymiarowExecute, CanUstawieniaWymiarowExecute); }
        }

        public bool CanUstawieniaWymiarowExecute()
        {
            return true;
        }

        public void UstawieniaWymiarowExecute()
        {
            // Dimensions and weight follow the same read, configure and write-back pattern through
            // KonfigurujWymiary and KonfigurujWage.
            Ustawienia.Wymiary = KonfigurujWymiary(Ustawienia.Wymiary);
        }


        public ICommand UstawieniaWagi
        {
            get { return new RelayCommand(UstawieniaWagiExecute, CanUstawieniaWagiExecute); }
        }

        public bool CanUstawieniaWagiExecute()
        {
            return true;
        }

        public void UstawieniaWagiExecute()
        {
            Ustawienia.Waga = KonfigurujWage(Ustawienia.Waga);
        }

        

        /// <summary>
        /// Saves the current Ustawienia through the same store it was loaded from in the
        /// constructor, then returns true unconditionally.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _baza.DoPliku(Ustawienia);
            return true;
        }
    }
}
