/*
 * Exposes the Global Expres settings for editing. It loads them from file on construction and
 * writes them back when saving.
 */
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    public class SubiektGtDoGlobalExpresUstawieniaViewModel : UstawieniaViewModelBase
    {
        public SubiektGtDoGlobalExpresUstawieniaViewModel()
        {
            this.Ustawienia = SubiektGtDoGlobalExpresUstawienia.Odczytaj();
        }

        private SubiektGtDoGlobalExpresUstawienia _ustawienia;
        public SubiektGtDoGlobalExpresUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Change notification fires only when a different object is assigned, not when the
                // settings' own properties are edited.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value; OnPropertyChanged(() => Ustawienia);
            }
        }

        /// <summary>
        /// Persists the current settings to their XML file and always reports success.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
