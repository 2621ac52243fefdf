/*
 * Wraps UbezpieczenieSelloUstawienia for a settings window. It replaces null input with a fresh
 * instance and stores what KlonujSerializujac returns, and its PrzedZapisem accepts any state.
 */
namespace DorvaTor.SELLO.DO_LISTU_COMMON
{
    using DorvaTor.View.COMMON.BASE;

    using DorvaTor.ModelSTD.UTILS;

    public class UbezpieczenieSelloUstawieniaViewModel : UstawieniaViewModelBase
    {
        private UbezpieczenieSelloUstawienia _ustawienia;

        public UbezpieczenieSelloUstawieniaViewModel(UbezpieczenieSelloUstawienia ustawienia)
        {
            if (ustawienia == null)
            {
                ustawienia = new UbezpieczenieSelloUstawienia();
            }

            this.Ustawienia = ustawienia.KlonujSerializujac();
        }

        public UbezpieczenieSelloUstawienia Ustawienia
        {
            get
            {
                return this._ustawienia;
            }

            set
            {
                // object.Equals treats two nulls or the same reference as equal, so assigning the
                // current value raises no PropertyChanged; other equality comes from the type's
                // own Equals.
                if (Equals(this._ustawienia, value))
                {
                    return;
                }

                this._ustawienia = value;
                this.OnPropertyChanged(PropertyChangedArgsCache.Ustawienia);
            }
        }

        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
