/*
 * Backs the settings screen for the InPost mini-courier variant of Allegro shipment processing.
 * The constructor loads a settings object from the file-based store by its NAZWA_PLIKU name and
 * builds the list of shipping methods from an enum. Four commands each hand one field of that
 * object to a helper inherited from the base class and write the returned value back. PrzedZapisem
 * writes the same object back to the store.
 */
namespace DorvaTor.View.ALLEGRO.DO_LISTU.INPOST
{
    public class AllegroDoAllegroMiniKurierInPostUstawieniaViewModel : DorvaTor.View.ALLEGRO.DO_LISTU.COMMON.UstawieniaPrzetwarzaniaAllegroViewModelBase
    {
        public AllegroDoAllegroMiniKurierInPostUstawieniaViewModel(DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawien, DorvaTor.Model.INTERFEJSY.IWindowService windowService)
          : base(windowService)
        {
            _windowService = windowService;
            _bazaUstawien = bazaUstawien;
            // The settings are loaded only here, so Ustawienia holds whatever ZPliku returns.
            // Every command and the save path use this instance without a null check.
            Ustawienia = _bazaUstawien.ZPliku<DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST.AllegroDoAllegroMiniKurierInPostUstawienia>(DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST.AllegroDoAllegroMiniKurierInPostUstawienia.NAZWA_PLIKU);
            // The choices are built from the SposobNadaniaPrzesylki enum through the shared
            // helper, and nothing is filtered out here.
            DostepneSposobyNadaniaPrzesylki = DorvaTor.ModelSTD.ROZSZEZENIA.EnumExtension.GetObservableCollection<DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS.SposobNadaniaPrzesylki>();
        }
        #region Propertis

        private DorvaTor.Model.INTERFEJSY.IWindowService _windowService;

        private DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych _bazaUstawien;

        private DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST.AllegroDoAllegroMiniKurierInPostUstawienia _ustawienia;
        public DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST.AllegroDoAllegroMiniKurierInPostUstawienia Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
               // object.Equals counts two nulls as equal and otherwise uses the type's Equals, so
               // assigning the current instance again raises nothing. Edits to fields of that
               // instance never pass through this setter.
               if(object.Equals(_ustawienia , value))
               {
                    return;
               }
               _ustawienia = value;
               // Change notices also go out for the four command properties. Their getters build
               // fresh RelayCommand objects, so bound controls re-read them together with the
               // settings.
               NotifyPropertyChanged(ViewModelProperties.UstawieniaWagi);
               NotifyPropertyChanged(ViewModelProperties.UstawieniaWymiarow);
               NotifyPropertyChanged(ViewModelProperties.UstawieniaReferencji);
               NotifyPropertyChanged(ViewModelProperties.UstawieniaUbezpieczenia);
               NotifyPropertyChanged(ViewModelProperties.Ustawienia);
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS.SposobNadaniaPrzesylki> _dostepneSposobyNadaniaPrzesylki;
        public System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS.SposobNadaniaPrzesylki> DostepneSposobyNadaniaPrzesylki
        {
            get
            {
                return _dostepneSposobyNadaniaPrzesylki;
            }
            set
            {
               if(object.Equals(_dostepneSposobyNadaniaPrzesylki , value))
               {
                    return;
               }
               _dostepneSposobyNadaniaPrzesylki = value;
               NotifyPropertyChanged(ViewModelProperties.DostepneSposobyNadaniaPrzesylki);
            }
        }

        #endregion Propertis

        public System.Windows.Input.ICommand UstawieniaWagi
        {
            get
            {
                // Each read of this getter creates a new RelayCommand whose can-execute check is
                // fixed at true, so the command is never disabled.
                return new DorvaTor.View.COMMON.RelayCommand(new System.Action(UstawieniaWagiExecute), new System.Func<bool>(() => { return true; }));
            }
        }

        public void UstawieniaWagiExecute()
        {
            // The current weight goes in and the helper's return value replaces it. The
            // dimensions, reference and insurance handlers below follow the same read, configure
            // and write-back pattern.
            Ustawienia.Waga = KonfigurujWage(Ustawienia.Waga);
        }

        public System.Windows.Input.ICommand UstawieniaWymiarow
        {
            get
            {
                return new DorvaTor.View.COMMON.RelayCommand(new System.Action(UstawieniaWymiarowExecute), new System.Func<bool>(() => { return true; }));
            }
        }

        public void UstawieniaWymiarowExecute()
        {
            Ustawienia.Wymiary = KonfigurujWymiary(Ustawienia.Wymiary);
        }

        public System.Windows.Input.ICommand UstawieniaReferencji
        {
            get
            {
                return new DorvaTor.View.COMMON.RelayCommand(new System.Action(UstawieniaReferencjiExecute), new System.Func<bool>(() => { return true; }));
            }
        }

        public void UstawieniaReferencjiExecute()
        {
            Ustawienia.Referencja = KonfigurujOpis(Ustawienia.Referencja);
        }

        public System.Windows.Input.ICommand UstawieniaUbezpieczenia
        {
            get
            {
                return new DorvaTor.View.COMMON.RelayCommand(new System.Action(UstawieniaUbezpieczeniaExecute), new System.Func<bool>(() => { return true; }));
            }
        }

        public void UstawieniaUbezpieczeniaExecute()
        {
            Ustawienia.Ubezpieczenie = KonfigurujUbezpieczenie(Ustawienia.Ubezpieczenie);
        }

        public override bool PrzedZapisem()
        {
            // Saves the instance loaded in the constructor. The method always returns true, and
            // any exception from DoPliku reaches the caller.
            _bazaUstawien.DoPliku(Ustawienia);
            return true;
        }
    }
}
