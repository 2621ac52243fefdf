/*
 * Holds the settings for what happens after an Allegro export, stored per profile. The settings
 * are read from the current profile under the AllegroPoEksporcie kind, and a list of order
 * statuses is offered for selection. PrzedZapisem serializes the object to a string and stores it
 * under the same kind.
 */
namespace DorvaTor.View.ALLEGRO.VIEWMODEL
{
    public class UstawieniaPoEksporcieAllegroViewModel : DorvaTor.View.COMMON.BASE.UstawieniaViewModelBase
    {
        public UstawieniaPoEksporcieAllegroViewModel(DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien baza)
        {
            _baza = baza;
            // The load here and the save in PrzedZapisem must use the same RodzajUstawienia value.
            // Otherwise the screen would read one entry and write another.
            Ustawienia = _baza.PobierzUstawienieAktualnegoProfilu<DorvaTor.Model.ALLEGRO.MODEL.UstawieniaPoEksporcieAllegro>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.AllegroPoEksporcie);
            DostepneStatusy = DorvaTor.ModelSTD.ROZSZEZENIA.EnumExtension.GetObservableCollection<DorvaTor.Model.ALLEGRO.MODEL.StatusZamowieniaEnum>();

            // Brak is dropped so it cannot be chosen. Remove returns false with no error if the
            // value is absent.
            DostepneStatusy.Remove(DorvaTor.Model.ALLEGRO.MODEL.StatusZamowieniaEnum.Brak);

        }
        #region Propertis

        private DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien _baza;

        private DorvaTor.Model.ALLEGRO.MODEL.UstawieniaPoEksporcieAllegro _ustawienia;
        public DorvaTor.Model.ALLEGRO.MODEL.UstawieniaPoEksporcieAllegro Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
               if(object.Equals(_ustawienia , value))
               {
                    return;
               }
               _ustawienia = value;
               NotifyPropertyChanged(ViewModelProperties.Ustawienia);
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.ALLEGRO.MODEL.StatusZamowieniaEnum> _dostepneStatusy;
        public System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.ALLEGRO.MODEL.StatusZamowieniaEnum> DostepneStatusy
        {
            get
            {
                return _dostepneStatusy;
            }
            set
            {
               if(object.Equals(_dostepneStatusy , value))
               {
                    return;
               }
               _dostepneStatusy = value;
               NotifyPropertyChanged(ViewModelProperties.DostepneStatusy);
            }
        }

        #endregion Propertis

        public override bool PrzedZapisem()
        {
            // The object is turned into a string with Model.COMON.Serializacja before it is handed
            // to the profile store under AllegroPoEksporcie.
            _baza.AktualizujUstawieniaAktualnegoProfilu(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.AllegroPoEksporcie, DorvaTor.Model.COMON.Serializacja.SerializeObjectToString(Ustawienia));
            return true;
        }
    }
}
