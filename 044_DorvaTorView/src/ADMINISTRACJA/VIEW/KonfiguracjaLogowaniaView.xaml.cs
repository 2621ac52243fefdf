using DorvaTor.View.ADMINISTRACJA.VIEWMODEL;

namespace DorvaTor.View.ADMINISTRACJA.VIEW
{
    /// <summary>
    /// Okno konfiguracji logowania: minimalny typ zapisywanych wpisów.
    /// </summary>
    public partial class KonfiguracjaLogowaniaView
    {
        public KonfiguracjaLogowaniaView(KonfiguracjaLogowaniaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
