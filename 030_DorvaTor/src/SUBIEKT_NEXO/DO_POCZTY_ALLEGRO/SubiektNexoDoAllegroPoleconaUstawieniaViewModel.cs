/*
 * View model that loads the registered-mail settings for this conversion from their file in the
 * constructor and writes them back in PrzedZapisem.
 */
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_POCZTY;
using DorvaTor.View.COMMON.BASE;


namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY_ALLEGRO
{
    public class SubiektNexoDoAllegroPoleconaUstawieniaViewModel : UstawieniaViewModelBase
    {
        #region Fields
        private IBazaUstawienPlikowych _baza;
        private SubiektNexoDoAllegroPoleconaUstawienia _ustawienia;
        #endregion

        #region Constructors
        public SubiektNexoDoAllegroPoleconaUstawieniaViewModel(IBazaUstawienPlikowych baza)
        {
            _baza = baza;
            // The store passed in is used here without a null check, so a null store fails at once
            // with a NullReferenceException.
            Ustawienia = _baza.ZPliku<SubiektNexoDoAllegroPoleconaUstawienia>(SubiektNexoDoAllegroPoleconaUstawienia.NAZWA_PLIKU);
        }
        #endregion

        #region Properties
        public SubiektNexoDoAllegroPoleconaUstawienia Ustawienia { get => _ustawienia; set { if (Equals(_ustawienia, value)) return; _ustawienia = value; OnPropertyChanged(nameof(Ustawienia)); } }
        #endregion

        #region Methods
        /// <summary>
        /// Always returns true after saving the current settings object.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _baza.DoPliku(Ustawienia);
            return true;
        }

        #endregion
    }
}
