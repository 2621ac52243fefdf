/*
 * Edits WagaSelloUstawienia in a settings window and exposes the RodzajZaokraglania values built
 * by EnumExtension.GetObservableCollection next to the edited settings.
 */
namespace DorvaTor.SELLO.DO_LISTU_COMMON
{
    using System.Collections.ObjectModel;

    using DorvaTor.ModelSTD.ROZSZEZENIA;
    using DorvaTor.ModelSTD.UTILS;

    using DorvaTor.View.COMMON.BASE;

    public class WagaSelloUstawieniaViewModel : UstawieniaViewModelBase
    {
        private WagaSelloUstawienia _ustawienia;

        /// <summary>
        /// Initialized once per view model instance; the collection is not rebuilt afterwards.
        /// </summary>
        public ObservableCollection<RodzajZaokraglania>
            DostepneRodzajeZaokraglenia { get; } = EnumExtension.GetObservableCollection<RodzajZaokraglania>();

        public WagaSelloUstawieniaViewModel(WagaSelloUstawienia ustawienia)
        {
            if (ustawienia == null)
            {
                ustawienia = new WagaSelloUstawienia();
            }

            // Null input has already been replaced by a new WagaSelloUstawienia, so
            // KlonujSerializujac is never called on null here.
            this.Ustawienia = ustawienia.KlonujSerializujac();
        }

        public WagaSelloUstawienia Ustawienia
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
