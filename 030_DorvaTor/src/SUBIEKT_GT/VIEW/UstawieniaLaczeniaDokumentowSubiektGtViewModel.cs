/*
 * Loads the document-merging settings of the current profile into an editable object and saves it
 * back in serialised form. The loading and the saving use the same setting kind, so the entry that
 * is read is the one that is overwritten.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using RodzajUstawienia = DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public class UstawieniaLaczeniaDokumentowSubiektGtViewModel : UstawieniaZBazyViewModelBase
    {
        /// <summary>
        /// Leaves Baza and Ustawienia unset, while PrzedZapisem reads both. Those values only come
        /// from the constructor that takes a store.
        /// </summary>
        public UstawieniaLaczeniaDokumentowSubiektGtViewModel()
        {

        }

        public UstawieniaLaczeniaDokumentowSubiektGtViewModel(IBazaUstawien bazaUstawien)
        {
            Baza = bazaUstawien;
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaLaczeniaDokumentowSubiektGt>(RodzajUstawienia
                .SubiektGtLaczenieDokumentow);
        }

        private UstawieniaLaczeniaDokumentowSubiektGt _mUstawienia;

        public UstawieniaLaczeniaDokumentowSubiektGt Ustawienia
        {
            get => _mUstawienia;
            set
            {
                // Assigning the same reference again raises no change notification.
                if (Equals(_mUstawienia, value))
                    return;
                _mUstawienia = value;

                RaisePropertyChanged(nameof(Ustawienia));
            }
        }
        /// <summary>
        /// Serialises the whole settings object and returns the store's answer to the update. There
        /// are no validation checks here.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektGtLaczenieDokumentow, Ustawienia.SerializeObjectToString());
        }
    }
}
