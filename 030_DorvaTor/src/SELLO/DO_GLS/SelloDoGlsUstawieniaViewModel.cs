using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SELLO.DO_GLS
{
    public class SelloDoGlsUstawieniaViewModel : UstawieniaViewModelBase
    {
        public SelloDoGlsUstawieniaViewModel()
        {
            // Settings are read once when the screen's model is created.
            Ustawienia = SelloDoGlsUstawienia.Odczytaj();
        }

        private SelloDoGlsUstawienia mvo;
        public SelloDoGlsUstawienia Ustawienia
        {
            get { return mvo; }
            set
            {
                // Skips the change notification when the same settings object is assigned again.
                if (Equals(mvo, value)) return;
                mvo = value;
                OnPropertyChanged(px.Ustawienia);
            }
        }

        public override bool PrzedZapisem()
        {
            // Saving happens before confirming, and this always reports success.
            Ustawienia.Zapisz();
            return true;
        }
    }
}
