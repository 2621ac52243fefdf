/*
 * Window that builds a new WfMagDoAllegroInpostUstawieniaViewModel each time it is constructed
 * instead of receiving one, so every window gets its own view model instance.
 */
namespace DorvaTor.WFMAG.DO_ALLEGRO_INPOST
{
    /// <summary>
    /// The settings window of WfMagDoAllegroInpostUstawieniaViewModel.
    /// </summary>
    public partial class WfMagDoAllegroInpostUstawieniaView : DevExpress.Xpf.Core.DXWindow
    {
        public WfMagDoAllegroInpostUstawieniaView()
        {
            InitializeComponent();
            DataContext = new WfMagDoAllegroInpostUstawieniaViewModel();
        }
    }
}
