/*
 * Holds an OpisSelloUstawienia for editing in a settings window: the constructor substitutes a new
 * instance for null and stores the result of KlonujSerializujac, and PrzedZapisem lets saving
 * proceed without any checks.
 */
namespace DorvaTor.SELLO.DO_LISTU_COMMON
{
    using DorvaTor.View.COMMON.BASE;

    using DorvaTor.ModelSTD.UTILS;

    public class OpisSelloUstawieniaViewModel : UstawieniaViewModelBase
    {
        private OpisSelloUstawienia _ustawienia;

        public OpisSelloUstawieniaViewModel(OpisSelloUstawienia ustawienia)
        {
            if (ustawienia == null)
            {
                ustawienia = new OpisSelloUstawienia();
            }

            // Assigned through the property rather than the field so PropertyChanged fires; the
            // instance kept is the one returned by KlonujSerializujac.
            this.Ustawienia = ustawienia.KlonujSerializujac();
        }

        public OpisSelloUstawienia Ustawienia
        {
            get
            {
                return this._ustawienia;
            }

            set
            {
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
