/*
 * A view model for the WfMag Allegro Poczta settings. The constructor reads a
 * WfMagAllegroPocztaUstawienia from its file through IBazaUstawienPlikowych and fills the list of
 * offered channels. A command opens a dialog that edits the IdAktuZakupowegoZPolaWlasnegoPola
 * value. PrzedZapisem writes the object back through the same store.
 */
using DorvaTor.Model;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.WFMAG.VIEW;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DorvaTor.WFMAG.DO_POCZTY_ALLEGRO
{
    public class WfMagAllegroPocztaUstawieniaViewModel : UstawieniaViewModelBase
    {
       
        #region FIELD

        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private IWindowService _windowService;
        /// <summary>
        /// Loaded once in the constructor; the command changes this object in place rather than
        /// replacing it.
        /// </summary>
        private WfMagAllegroPocztaUstawienia _ustawienia;
        private ObservableCollection<RelatedToAllegroChannelType> _dostepneKanaly;

        #endregion FIELD

        #region PROPERTY

        public WfMagAllegroPocztaUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                // The command's can-execute reads a flag on Ustawienia, so bindings are told to
                // fetch the command again when the object is swapped.
                OnPropertyChanged(nameof(KonfigurujPolaDlaIdAktuZakupowego));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<RelatedToAllegroChannelType> DostepneKanaly
        {
            get { return _dostepneKanaly; }
            set
            {
                if (Equals(_dostepneKanaly, value)) return;
                _dostepneKanaly = value;
                OnPropertyChanged(nameof(DostepneKanaly));
            }
        }

        public ICommand KonfigurujPolaDlaIdAktuZakupowego
        {
            get
            {
                // A new RelayCommand is built on every read, so each re-fetch gets a fresh
                // instance bound to the current Ustawienia.
                return new RelayCommand(KonfigurujPolaDlaIdAktuZakupowegoExecute, CanKonfigurujPolaDlaIdAktuZakupowegoExecute);
            }
        }


      
        #endregion PROPERTY

        #region METHOD

        public bool CanKonfigurujPolaDlaIdAktuZakupowegoExecute()
        {
            // Enabled only while the IdAktuZakupowegoZPolaWlasnego flag on the loaded settings is
            // true.
            return Ustawienia.IdAktuZakupowegoZPolaWlasnego;
        }

        public void KonfigurujPolaDlaIdAktuZakupowegoExecute()
        {
            var model = new UstawieniaPolDodatkowychWfMagViewModel(Ustawienia.IdAktuZakupowegoZPolaWlasnegoPola);

            _windowService.ShowWindow(model, "ALLEGRO POCZTA - ID AKTU");

            // CzyZapisany is checked after ShowWindow returns; if it is false, the stored field
            // setting stays as it was.
            if (model.CzyZapisany)
            {
                Ustawienia.IdAktuZakupowegoZPolaWlasnegoPola = model.Ustawienia;
            }
        }
        #endregion METHOD
        public WfMagAllegroPocztaUstawieniaViewModel(IBazaUstawienPlikowych bazaUstawienPlikowych, IWindowService windowService)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _windowService = windowService;
            // The file name comes from the constant NAZWA_PLIKU on the settings type.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<WfMagAllegroPocztaUstawienia>(WfMagAllegroPocztaUstawienia.NAZWA_PLIKU);

            // Only the three Allegro channels are offered, whatever other values the enum
            // holds.
            DostepneKanaly = new ObservableCollection<RelatedToAllegroChannelType>
            {
                RelatedToAllegroChannelType.RestApi,
                RelatedToAllegroChannelType.WebApi,
                RelatedToAllegroChannelType.Ms,
            };

        }

        public override bool PrzedZapisem()
        {
            // The whole Ustawienia object is written back, and the method returns true
            // unconditionally.
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
