/*
 * Holds one WidocznoscPolSello instance for a settings view to bind to. The setter raises a change
 * notification only when the new value differs by Equals, and PrzedZapisem never blocks saving.
 */
using DorvaTor.Model;
using DorvaTor.View.COMMON.BASE;


namespace DorvaTor.SELLO.VIEW
{
    public class WidocznoscPolSelloViewModel : UstawieniaViewModelBase
    {
        private WidocznoscPolSello _ustawienia;

        public WidocznoscPolSelloViewModel(WidocznoscPolSello ustawienia)
        {
            Ustawienia = ustawienia;
        }

        public WidocznoscPolSello Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Always returns true, so this model adds no check before saving.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
