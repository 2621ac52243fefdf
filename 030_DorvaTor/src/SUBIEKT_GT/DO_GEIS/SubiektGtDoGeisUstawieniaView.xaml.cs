using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_GT.DO_GEIS
{
    /// <summary>
    /// Settings window of the GEIS export; the view model is supplied by the caller.
    /// </summary>
    public partial class SubiektGtDoGeisUstawieniaView : DXWindow
    {
        public SubiektGtDoGeisUstawieniaView(SubiektGtDoGeisUstawieniaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
