/*
 * Settings view model for the Sello-to-Allegro registered-letter conversion. The constructor loads
 * the saved settings from their file through the injected store and lists the KategoriaType values
 * for choosing a category. PrzedZapisem writes the edited object back to the store.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;

namespace DorvaTor.SELLO.DO_POCZTY_ALLEGRO
{
 public   class SelloDoAllegroPoleconyUstawieniaViewModel: UstawieniaViewModelBase
    {
        /// <summary>
        /// Kept so PrzedZapisem writes through the same store the settings were read from.
        /// </summary>
        IBazaUstawienPlikowych _bazaUstawienPlikowych; 
        public SelloDoAllegroPoleconyUstawieniaViewModel(IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            Ustawienia = _bazaUstawienPlikowych.ZPliku<SelloDoAllegroPoleconyUstawienia>(SelloDoAllegroPoleconyUstawienia.NAZWA_PLIKU);
            
            // The category choices are built from the KategoriaType enum.
            RodzajeKategorii = EnumExtension.GetObservableCollection<KategoriaType>();

        }

        ObservableCollection<KategoriaType> _RodzajeKategorii;

        public ObservableCollection<KategoriaType> RodzajeKategorii
        {
            get => _RodzajeKategorii;
            // The change notification lets bound lists refresh if the collection is replaced.
            set { _RodzajeKategorii = value; RaisePropertyChanged(nameof(RodzajeKategorii)); }
        }


        SelloDoAllegroPoleconyUstawienia _Ustawienia;

        public SelloDoAllegroPoleconyUstawienia Ustawienia
        {
            get { return _Ustawienia; }
            // Replacing the whole settings object notifies bound controls of the new instance.
            set { _Ustawienia = value; RaisePropertyChanged(nameof(Ustawienia)); }
        }



        public override bool PrzedZapisem()
        {
            // Saves the current settings, including any edits made through bindings, and returns
            // true unconditionally.
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
