/*
 * Holds an editable UbezpieczenieUstawienia for a settings dialog, putting a new default instance
 * in place of null input, storing the result of Serializacja.KlonujSerializujac in Ustawienia and
 * notifying bindings when that property is replaced.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.COMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.ALLEGRO.DO_LISTU.COMMON
{
    public class UbezpieczenieUstawieniaViewModel : UstawieniaViewModelBase
    {
        private UbezpieczenieUstawienia _ustawienia;
        public UbezpieczenieUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (TrwaUstawianieWartosci(ref _ustawienia, value)) return;
                NotifyPropertyChanged(nameof(Ustawienia));
            }
        }

        public UbezpieczenieUstawieniaViewModel(UbezpieczenieUstawienia ustawienia)
        {
            if (ustawienia == null) ustawienia = new UbezpieczenieUstawienia();
            Ustawienia = Serializacja.KlonujSerializujac<UbezpieczenieUstawienia>(ustawienia);
        }
        /// <summary>
        /// Returns true with no validation, so saving this dialog is never refused here.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
