/*
 * Code-behind for a DevExpress DXWindow whose constructor only loads the layout defined in its
 * XAML through InitializeComponent.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS;
using DevExpress.Xpf.Core;

namespace DorvaTor.WFMAG.DO_INPOST_KURIER
{
    /// <summary>
    /// Interaction logic for WfMagDoInPostKurierUstawieniaView.xaml
    /// </summary>
    public partial class WfMagDoInPostKurierUstawieniaView : DXWindow
    {
        public WfMagDoInPostKurierUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
