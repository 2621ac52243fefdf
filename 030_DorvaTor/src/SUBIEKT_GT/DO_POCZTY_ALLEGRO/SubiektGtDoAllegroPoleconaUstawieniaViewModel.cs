/*
 * Edits the Allegro registered-letter settings through an injected file-based settings store. It
 * reads them by their file-name constant on construction and writes them back through the same
 * store before saving.
 */
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY_ALLEGRO
{
    public class SubiektGtDoAllegroPoleconaUstawieniaViewModel : UstawieniaViewModelBase
    {
        private IBazaUstawienPlikowych _baza;

        public SubiektGtDoAllegroPoleconaUstawieniaViewModel(IBazaUstawienPlikowych baza)
        {
            _baza = baza;
            // The store reads the settings type from the file named by the settings class's own
            // constant.
            this.Ustawienia = _baza.ZPliku<SubiektGtDoAllegroPoleconaUstawienia>(SubiektGtDoAllegroPoleconaUstawienia.NAZWA_PLIKU);
        }

        private SubiektGtDoAllegroPoleconaUstawienia _ustawienia;
        public SubiektGtDoAllegroPoleconaUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value; OnPropertyChanged(() => Ustawienia);
            }
        }

        public override bool PrzedZapisem()
        {
            // Writes the current settings through the store and always reports success.
            _baza.DoPliku(Ustawienia);
            return true;
        }
    }
}
