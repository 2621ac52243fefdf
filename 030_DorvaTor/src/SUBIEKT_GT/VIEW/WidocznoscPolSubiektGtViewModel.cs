using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// Settings dialog for the visibility settings of the Subiekt GT document list. It edits the
    /// given object in place; the caller saves it when CzyZapisany.
    /// </summary>
    public class WidocznoscPolSubiektGtViewModel : UstawieniaViewModelBase
    {
        private WidocznoscPolSubiektGt _ustawienia;
        public WidocznoscPolSubiektGt Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value))
                    return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public WidocznoscPolSubiektGtViewModel(WidocznoscPolSubiektGt ustawienia)
        {
            Ustawienia = ustawienia;
        }

        /// <summary>
        /// Always allows saving; these visibility options need no check before they are stored.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
