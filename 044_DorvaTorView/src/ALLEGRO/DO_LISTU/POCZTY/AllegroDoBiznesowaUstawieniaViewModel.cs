/*
 * Edits settings for Poczta Polska business parcels created from Allegro orders. The settings
 * object is supplied by the caller instead of being loaded here. Two enum-based lists offer parcel
 * sizes and insurance kinds. Five commands send description, transfer title, weight, insurance and
 * parcel count through inherited configuration helpers, each writing the returned value back into
 * the same object. PrzedZapisem writes that object through the file-based store held in _baza.
 */
namespace DorvaTor.View.ALLEGRO.DO_LISTU.POCZTY
{
    public class AllegroDoBiznesowaUstawieniaViewModel : DorvaTor.View.ALLEGRO.DO_LISTU.COMMON.UstawieniaPrzetwarzaniaAllegroViewModelBase
    {
        public AllegroDoBiznesowaUstawieniaViewModel(DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych baza, DorvaTor.Model.INTERFEJSY.IWindowService windowService, DorvaTor.Model.ALLEGRO.DO_LISTU.POCZTY.AllegroDoBiznesowaUstawienia ustawienia)
          : base(windowService)
        {
            _baza = baza;
            // No file is read here, so the caller decides which instance is edited. Because the
            // commands assign members of this object, it is a reference type, and the caller's
            // instance sees the edits before the save.
            Ustawienia = ustawienia;
            // Parcel sizes come from the GabarytBiznesowaType enum via the shared helper.
            DostepneGabaryty = DorvaTor.ModelSTD.ROZSZEZENIA.EnumExtension.GetObservableCollection<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.GabarytBiznesowaType>();
            // Insurance kinds come from RodzajUbezpieczeniaType in the same way. This list is
            // separate from the UstawieniaUbezpieczenia command, which edits the Ubezpieczenie
            // field.
            DostepneRodzajeUbezpieczenia = DorvaTor.ModelSTD.ROZSZEZENIA.EnumExtension.GetObservableCollection<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RodzajUbezpieczeniaType>();
        }
        #region Propertis

        private DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych _baza;

        private DorvaTor.Model.ALLEGRO.DO_LISTU.POCZTY.AllegroDoBiznesowaUstawienia _ustawienia;
        public DorvaTor.Model.ALLEGRO.DO_LISTU.POCZTY.AllegroDoBiznesowaUstawienia Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
               // Assigning the current instance again is ignored without notifications. Member
               // edits made by the commands never reach this setter.
               if(object.Equals(_ustawienia , value))
               {
                    return;
               }
               _ustawienia = value;
               // One notice goes out for each of the five command properties, then one for
               // Ustawienia itself, so rebound commands work on the new object.
               NotifyPropertyChanged(ViewModelProperties.UstawieniaOpisu);
               NotifyPropertyChanged(ViewModelProperties.UstawieniaTytulu);
               NotifyPropertyChanged(ViewModelProperties.UstawieniaWagi);
               NotifyPropertyChanged(ViewModelProperties.UstawieniaUbezpieczenia);
               NotifyPropertyChanged(ViewModelProperties.UstawieniaLiczbyPaczek);
               NotifyPropertyChanged(ViewModelProperties.Ustawienia);
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.GabarytBiznesowaType> _dostepneGabaryty;
        public System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.GabarytBiznesowaType> DostepneGabaryty
        {
            get
            {
                return _dostepneGabaryty;
            }
            set
            {
               if(object.Equals(_dostepneGabaryty , value))
               {
                    return;
               }
               _dostepneGabaryty = value;
               NotifyPropertyChanged(ViewModelProperties.DostepneGabaryty);
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RodzajUbezpieczeniaType> _dostepneRodzajeUbezpieczenia;
        public System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RodzajUbezpieczeniaType> DostepneRodzajeUbezpieczenia
        {
            get
            {
                return _dostepneRodzajeUbezpieczenia;
            }
            set
            {
               if(object.Equals(_dostepneRodzajeUbezpieczenia , value))
               {
                    return;
               }
               _dostepneRodzajeUbezpieczenia = value;
               NotifyPropertyChanged(ViewModelProperties.DostepneRodzajeUbezpieczenia);
            }
        }

        #endregion Propertis

        public System.Windows.Input.ICommand UstawieniaOpisu
        {
            get
            {
                // The action is an inline lambda rather than a named Execute method. It reads
                // OpisZawartosci, passes it to KonfigurujOpis and stores the result. Can-execute
                // is always true.
                return new DorvaTor.View.COMMON.RelayCommand(new System.Action(() => { Ustawienia.OpisZawartosci = KonfigurujOpis(Ustawienia.OpisZawartosci); }), new System.Func<bool>(() => { return true; }));
            }
        }

        public System.Windows.Input.ICommand UstawieniaTytulu
        {
            get
            {
                // The transfer title uses the same KonfigurujOpis helper as the content
                // description, so both fields are configured the same way.
                return new DorvaTor.View.COMMON.RelayCommand(new System.Action(() => { Ustawienia.TytulPrzelewu = KonfigurujOpis(Ustawienia.TytulPrzelewu); }), new System.Func<bool>(() => { return true; }));
            }
        }

        public System.Windows.Input.ICommand UstawieniaWagi
        {
            get
            {
                // Weight goes through KonfigurujWage, and the returned value replaces the stored
                // one.
                return new DorvaTor.View.COMMON.RelayCommand(new System.Action(() => { Ustawienia.Waga = KonfigurujWage(Ustawienia.Waga); }), new System.Func<bool>(() => { return true; }));
            }
        }

        public System.Windows.Input.ICommand UstawieniaUbezpieczenia
        {
            get
            {
                // Only the Ubezpieczenie field is passed to the helper. The insurance-kind list
                // above is bound separately.
                return new DorvaTor.View.COMMON.RelayCommand(new System.Action(() => { Ustawienia.Ubezpieczenie = KonfigurujUbezpieczenie(Ustawienia.Ubezpieczenie); }), new System.Func<bool>(() => { return true; }));
            }
        }

        public System.Windows.Input.ICommand UstawieniaLiczbyPaczek
        {
            get
            {
                // The parcel count round-trips through KonfigurujLiczbePaczek. Each read of the
                // property builds a new command.
                return new DorvaTor.View.COMMON.RelayCommand(new System.Action(() => { Ustawienia.LiczbaPaczek = KonfigurujLiczbePaczek(Ustawienia.LiczbaPaczek); }), new System.Func<bool>(() => { return true; }));
            }
        }

        public override bool PrzedZapisem()
        {
            // Saves the caller-supplied instance through DoPliku, returns true, and lets any
            // exception propagate.
            _baza.DoPliku(Ustawienia);
            return true;
        }
    }
}
