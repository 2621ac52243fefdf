/*
 * Window for the document-merging settings that creates its view model from the given settings
 * store.
 */
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// Interaction logic for UstawieniaLaczeniaDokumentowSubiektGtView.xaml
    /// </summary>
    public partial class UstawieniaLaczeniaDokumentowSubiektGtView : DXWindow
    {
        public UstawieniaLaczeniaDokumentowSubiektGtView(IBazaUstawien bazaUstawien)
        {
            InitializeComponent();
            DataContext = new UstawieniaLaczeniaDokumentowSubiektGtViewModel(bazaUstawien);
        }
    }
}
