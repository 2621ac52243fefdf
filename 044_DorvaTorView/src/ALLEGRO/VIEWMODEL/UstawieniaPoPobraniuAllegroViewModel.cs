/*
 * Manages the profile settings applied after Allegro orders are downloaded. The constructor reads
 * them from the current profile under the AllegroPoPobraniu kind and prepares the selectable order
 * statuses. Saving serializes the object as XML and writes it back under the same kind.
 */
namespace DorvaTor.View.ALLEGRO.VIEWMODEL
{
    public class UstawieniaPoPobraniuAllegroViewModel : DorvaTor.View.COMMON.BASE.UstawieniaViewModelBase
    {
        public UstawieniaPoPobraniuAllegroViewModel(DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien baza)
        {
            _baza = baza;
            // This kind must match the one used in PrzedZapisem, or edits would be saved where
            // this screen never reads them.
            Ustawienia = _baza.PobierzUstawienieAktualnegoProfilu<DorvaTor.Model.ALLEGRO.MODEL.UstawieniaPoPobraniuAllegro>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.AllegroPoPobraniu);
            DostepneStatusyZamowienia = DorvaTor.ModelSTD.ROZSZEZENIA.EnumExtension.GetObservableCollection<DorvaTor.Model.ALLEGRO.MODEL.StatusZamowieniaEnum>();

            // Brak is removed from the choices. If the enum list lacks it, Remove simply returns
            // false.
            DostepneStatusyZamowienia.Remove(DorvaTor.Model.ALLEGRO.MODEL.StatusZamowieniaEnum.Brak);
        }
        #region Propertis

        private DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien _baza;

        private DorvaTor.Model.ALLEGRO.MODEL.UstawieniaPoPobraniuAllegro _ustawienia;
        public DorvaTor.Model.ALLEGRO.MODEL.UstawieniaPoPobraniuAllegro Ustawienia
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

        private System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.ALLEGRO.MODEL.StatusZamowieniaEnum> _dostepneStatusyZamowienia;
        public System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.ALLEGRO.MODEL.StatusZamowieniaEnum> DostepneStatusyZamowienia
        {
            get
            {
                return _dostepneStatusyZamowienia;
            }
            set
            {
               if(object.Equals(_dostepneStatusyZamowienia , value))
               {
                    return;
               }
               _dostepneStatusyZamowienia = value;
               NotifyPropertyChanged(ViewModelProperties.DostepneStatusyZamowienia);
            }
        }

        #endregion Propertis

        public override bool PrzedZapisem()
        {
            // This screen serializes with ModelSTD.UTILS.SerializacjaXml, while the post-export
            // screen uses Model.COMON.Serializacja. The method always returns true after the
            // update call.
            _baza.AktualizujUstawieniaAktualnegoProfilu(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.AllegroPoPobraniu, DorvaTor.ModelSTD.UTILS.SerializacjaXml.SerializeObjectToString(Ustawienia));
            return true;
        }
    }
}
