/*
 * View model for the locker maximum parcel-dimension settings. It binds a serialization clone of
 * the passed definitions, or a new default object when null is passed, and exposes it through a
 * property that raises change notification.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEWMODEL
{
    public class UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomatViewModel : UstawieniaViewModelBase
    {
        private UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomat _ustawienia;

        public UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomatViewModel(UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomat definicjeMaksymalnychWymiarowPaczkiPaczkomat)
        {
            if (definicjeMaksymalnychWymiarowPaczkiPaczkomat == null)
            {
                Ustawienia = new UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomat();
            }
            else
            {
                // Edits therefore go to the copy and leave the passed definitions unchanged.
                Ustawienia = Serializacja.KlonujSerializujac(definicjeMaksymalnychWymiarowPaczkiPaczkomat);
            }
        }

        public UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomat Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                RaisePropertyChanged(NazwyWlasciwosci.Ustawienia);
            }
        }

        /// <summary>
        /// No checks are made before saving; it always returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
