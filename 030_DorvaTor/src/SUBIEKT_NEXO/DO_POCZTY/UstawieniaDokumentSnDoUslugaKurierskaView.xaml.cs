/*
 * Shows a DevExpress window built from its XAML and bound to the view model handed to its
 * constructor.
 */
namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY {
    /// <summary>
    /// Interaction logic for UstawieniaDokumentSnDoUslugaKurierskaView.xaml
    /// </summary>
    public partial class UstawieniaDokumentSnDoUslugaKurierskaView : DevExpress.Xpf.Core.DXWindow
    {
        public UstawieniaDokumentSnDoUslugaKurierskaView(UstawieniaDokumentSnDoUslugaKurierskaViewModel vm)
        {
            InitializeComponent();
            // Child elements inherit this DataContext, so their bindings resolve against the
            // supplied view model.
            this.DataContext = vm;
        }
    }
}
