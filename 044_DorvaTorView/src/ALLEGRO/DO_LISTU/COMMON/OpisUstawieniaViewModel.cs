/*
 * Holds an editable OpisUstawienia for a settings dialog: a null argument is replaced by a new
 * default instance, the result of Serializacja.KlonujSerializujac is stored in Ustawienia, and
 * saving is never blocked.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.COMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.ALLEGRO.DO_LISTU.COMMON
{
    public class OpisUstawieniaViewModel : UstawieniaViewModelBase
    {
        private OpisUstawienia _ustawienia;
        public OpisUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (TrwaUstawianieWartosci(ref _ustawienia, value)) return;
                NotifyPropertyChanged(nameof(Ustawienia));
            }
        }

        public OpisUstawieniaViewModel(OpisUstawienia ustawienia)
        {
            // Makes sure KlonujSerializujac never receives null.
            if (ustawienia == null) ustawienia = new OpisUstawienia();
            Ustawienia = Serializacja.KlonujSerializujac<OpisUstawienia>(ustawienia);
        }
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
