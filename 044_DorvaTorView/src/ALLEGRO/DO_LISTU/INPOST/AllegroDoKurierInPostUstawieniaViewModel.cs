/*
 * Drives the settings screen for the standard InPost courier path of Allegro shipment processing.
 * Settings are read from the file-based store under their NAZWA_PLIKU name when the view model is
 * built. Two option lists are filled next: shipping methods from an enum, and services from the
 * courier set in UslugiInPostShipx. Four commands route weight, dimensions, reference and
 * insurance through inherited configuration helpers and store the results in the same settings
 * object. PrzedZapisem persists that object through the store.
 */
namespace DorvaTor.View.ALLEGRO.DO_LISTU.INPOST
{
    public class AllegroDoKurierInPostUstawieniaViewModel : DorvaTor.View.ALLEGRO.DO_LISTU.COMMON.UstawieniaPrzetwarzaniaAllegroViewModelBase
    {
        public AllegroDoKurierInPostUstawieniaViewModel(DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawien, DorvaTor.Model.INTERFEJSY.IWindowService windowService)
          : base(windowService)
        {
            _windowService = windowService;
            _bazaUstawien = bazaUstawien;
            // The object read here is the one every command edits and PrzedZapisem writes, so
            // replacing Ustawienia later changes what gets saved.
            Ustawienia = _bazaUstawien.ZPliku<DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST.AllegroDoKurierInPostUstawienia>(DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST.AllegroDoKurierInPostUstawienia.NAZWA_PLIKU);
            // Shipping-method options come straight from the SposobNadaniaPrzesylki enum helper,
            // with no filtering in this class.
            DostepneSposobyNadaniaPrzesylki = DorvaTor.ModelSTD.ROZSZEZENIA.EnumExtension.GetObservableCollection<DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS.SposobNadaniaPrzesylki>();
            // Unlike the method list, the services are not a whole enum. They are the subset
            // returned by Kurierskie(), copied into an observable collection for binding.
            DostepneSerwisy = DorvaTor.ModelSTD.ROZSZEZENIA.CollectionExtension.ToObservableCollection<DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS.UslugaInPostShipX>(DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.UslugiInPostShipx.Kurierskie());
        }
        #region Propertis

        private DorvaTor.Model.INTERFEJSY.IWindowService _windowService;

        private DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych _bazaUstawien;

        private DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST.AllegroDoKurierInPostUstawienia _ustawienia;
        public DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST.AllegroDoKurierInPostUstawienia Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
               // Re-assigning the same instance returns early, so no notifications fire. Null to
               // null is also treated as no change.
               if(object.Equals(_ustawienia , value))
               {
                    return;
               }
               _ustawienia = value;
               // The command properties are announced alongside Ustawienia so that bindings fetch
               // fresh commands after the settings object is replaced.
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

        private System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS.UslugaInPostShipX> _dostepneSerwisy;
        public System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS.UslugaInPostShipX> DostepneSerwisy
        {
            get
            {
                return _dostepneSerwisy;
            }
            set
            {
               // The same equality guard as the other lists applies here: a different collection
               // instance triggers the notice even if its contents match.
               if(object.Equals(_dostepneSerwisy , value))
               {
                    return;
               }
               _dostepneSerwisy = value;
               NotifyPropertyChanged(ViewModelProperties.DostepneSerwisy);
            }
        }

        #endregion Propertis

        public System.Windows.Input.ICommand UstawieniaWagi
        {
            get
            {
                // Every access returns a new command object with can-execute hard-wired to true.
                return new DorvaTor.View.COMMON.RelayCommand(new System.Action(UstawieniaWagiExecute), new System.Func<bool>(() => { return true; }));
            }
        }

        public void UstawieniaWagiExecute()
        {
            // KonfigurujWage receives the stored weight and its result overwrites it. A null
            // Ustawienia here throws NullReferenceException.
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
            // Dimensions follow the same round trip through the inherited KonfigurujWymiary
            // helper.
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
            // The reference field is configured with KonfigurujOpis, the same helper the Poczta
            // Polska screen uses for its description texts.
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
            // DoPliku receives the current settings object, and the result is always true.
            // Failures surface only as exceptions from the store.
            _bazaUstawien.DoPliku(Ustawienia);
            return true;
        }
    }
}
