/*
 * View model for the dimensions dialog. It mirrors the weight view model: a null input becomes a
 * fresh WymiaryUstawienia, and the dialog edits a serialized deep copy. Ustawienia raises
 * PropertyChanged only on real changes, and PrzedZapisem always permits saving.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.COMON;
using DorvaTor.View.ADMINISTRACJA.VIEWMODEL;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.ALLEGRO.DO_LISTU.COMMON
{
    public class WymiaryUstawieniaViewModel : UstawieniaViewModelBase
    {
        private WymiaryUstawienia _ustawienia;
        public WymiaryUstawieniaViewModel(WymiaryUstawienia ustawienia)
        {
            if (ustawienia == null) ustawienia = new WymiaryUstawienia();
            // Because of the copy, a cancelled dialog cannot change the object the caller passed
            // in.
            Ustawienia = Serializacja.KlonujSerializujac(ustawienia);

        }

        public WymiaryUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Equal values are skipped, so bindings are not refreshed needlessly.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public override bool PrzedZapisem()
        {
            // Saving always proceeds, with no check on the entered dimensions.
            return true;
        }
    }
}
