/*
 * Wraps LiczbaPaczekUstawienia for editing in a settings dialog, holding whatever
 * SerializacjaXml.KlonujSerializujac returns for the object passed in, and raising a change
 * notification when Ustawienia is replaced.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.ALLEGRO.DO_LISTU.COMMON
{
    public class LiczbaPaczekUstawieniaViewModel : UstawieniaViewModelBase
    {
        private LiczbaPaczekUstawienia _ustawienia;
        public LiczbaPaczekUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (TrwaUstawianieWartosci(ref _ustawienia, value)) return;
                NotifyPropertyChanged(nameof(Ustawienia));
            }
        }

        public LiczbaPaczekUstawieniaViewModel(LiczbaPaczekUstawienia ustawienia)
        {
            Ustawienia = SerializacjaXml.KlonujSerializujac<LiczbaPaczekUstawienia>(ustawienia);
        }
        /// <summary>
        /// Accepts every save: no check is made on the edited settings.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
