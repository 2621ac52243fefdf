/*
 * View model for the weight settings dialog. It edits a private clone of the given settings, or of
 * a new default instance when given null. It exposes the clone with change notification and
 * accepts every save without checks.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.COMON;
using DorvaTor.View.ADMINISTRACJA.VIEWMODEL;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.ALLEGRO.DO_LISTU.COMMON
{
    public class WagaUstawieniaViewModel : UstawieniaViewModelBase
    {
        private WagaUstawienia _ustawienia;
        public WagaUstawieniaViewModel(WagaUstawienia ustawienia)
        {
            if (ustawienia == null) ustawienia = new WagaUstawienia();
            // Cloning by serialization gives a deep copy, so the caller sees the edits only if
            // they take the returned Ustawienia.
            Ustawienia = Serializacja.KlonujSerializujac(ustawienia);

        }

        public WagaUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Assigning an equal value raises no PropertyChanged.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public override bool PrzedZapisem()
        {
            // No validation is done: saving is always allowed.
            return true;
        }
    }
}
