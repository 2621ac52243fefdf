/*
 * Loads SubiektNexoDoAllegroValrovia48Ustawienia from that type's file and prepares the lists the
 * screen picks from. These are the delivery methods handed in by the caller and every
 * GabarytBiznesowaType and RodzajUbezpieczeniaType value. PrzedZapisem writes the settings back
 * through the same storage.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// View model for the Valrovia 48 settings: delivery methods, parcel size and insurance choices,
    /// saved to their own file.
    /// </summary>
    public class SubiektNexoDoAllegroValrovia48UstawieniaViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// The delivery methods come from the caller rather than from an enum, so this list holds
        /// whatever the creating code supplies.
        /// </summary>
        public SubiektNexoDoAllegroValrovia48UstawieniaViewModel(
            IBazaUstawienPlikowych baza, List<string> dostepneSposobyDostawy)
        {
            _baza = baza;
            // Uses this settings type's own NAZWA_PLIKU, so these settings are kept apart from the
            // Allegro post settings file.
            Ustawienia = _baza.ZPliku<SubiektNexoDoAllegroValrovia48Ustawienia>(SubiektNexoDoAllegroValrovia48Ustawienia.NAZWA_PLIKU);
            DostepneSposobyDostawy = dostepneSposobyDostawy.ToObservableCollection();
            // Both enum lists hold every value of their type.
            RodzajeGabarytow = EnumExtension.GetObservableCollection<GabarytBiznesowaType>();
            RodzajeUbezpieczen = EnumExtension.GetObservableCollection<RodzajUbezpieczeniaType>();
        }
        
        #region definicja

        private IBazaUstawienPlikowych _baza;

        private ObservableCollection<string> _DostepneSposobyDostawy;
        public ObservableCollection<string> DostepneSposobyDostawy
        {
            get { return _DostepneSposobyDostawy; }
            set
            {
                if (object.Equals(_DostepneSposobyDostawy, value)) return;
                _DostepneSposobyDostawy = value;
                OnPropertyChanged(ArgumentyZmian.DostepneSposobyDostawy);
            }
        }

        private SubiektNexoDoAllegroValrovia48Ustawienia _Ustawienia;
        public SubiektNexoDoAllegroValrovia48Ustawienia Ustawienia
        {
            get { return _Ustawienia; }
            set
            {
                // Only the Ustawienia notification is raised, because no command in this class
                // depends on the settings object.
                if (object.Equals(_Ustawienia, value)) return;
                _Ustawienia = value;
                OnPropertyChanged(ArgumentyZmian.Ustawienia);
            }
        }

        private ObservableCollection<GabarytBiznesowaType> _RodzajeGabarytow;
        public ObservableCollection<GabarytBiznesowaType> RodzajeGabarytow
        {
            get { return _RodzajeGabarytow; }
            set
            {
                if (object.Equals(_RodzajeGabarytow, value)) return;
                _RodzajeGabarytow = value;
                OnPropertyChanged(ArgumentyZmian.RodzajeGabarytow);
            }
        }

        private ObservableCollection<RodzajUbezpieczeniaType> _RodzajeUbezpieczen;
        public ObservableCollection<RodzajUbezpieczeniaType> RodzajeUbezpieczen
        {
            get { return _RodzajeUbezpieczen; }
            set
            {
                if (object.Equals(_RodzajeUbezpieczen, value)) return;
                _RodzajeUbezpieczen = value;
                OnPropertyChanged(ArgumentyZmian.RodzajeUbezpieczen);
            }
        }

        private ObservableCollection<string> _DostepneFormyPlatnosci;
        public ObservableCollection<string> DostepneFormyPlatnosci
        {
            get { return _DostepneFormyPlatnosci; }
            set
            {
                if (object.Equals(_DostepneFormyPlatnosci, value)) return;
                _DostepneFormyPlatnosci = value;
                OnPropertyChanged(ArgumentyZmian.DostepneFormyPlatnosci);
            }
        }

        #endregion

        #region override

        public override bool PrzedZapisem()
        {
            // Saving the settings through _baza is the only step here, and the method always
            // reports true.
            _baza.DoPliku(Ustawienia);
            return true;
        }

        #endregion
    }
}
