/*
 * View model for the Sello-to-GLS settings. The constructor loads the stored settings, the
 * property raises a change only for a differing value, and PrzedZapisem writes them back.
 */
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SELLO.DO_GLS
{
    public class SelloDoGlsUstawieniaViewModel : UstawieniaViewModelBase
    {
        public SelloDoGlsUstawieniaViewModel()
        {
            Ustawienia = SelloDoGlsUstawienia.Odczytaj();
        }

        private SelloDoGlsUstawienia _ustawienia;
        public SelloDoGlsUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Equals skips the notification when the same or an equal settings object is
                // assigned.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(PropertyChangedArgsCache.Ustawienia);
            }
        }

        public override bool PrzedZapisem()
        {
            // Persists the settings, then always returns true.
            Ustawienia.Zapisz();
            return true;
        }
    }
}
