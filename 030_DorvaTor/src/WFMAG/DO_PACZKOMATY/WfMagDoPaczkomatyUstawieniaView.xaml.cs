/*
 * Code-behind for the parcel-locker settings view; the constructor only loads the XAML-defined
 * components.
 */
using System.Windows;

namespace DorvaTor.WFMAG.DO_PACZKOMATY
{
    /// <summary>
    /// Interaction logic for WfMagDoPaczkomatyUstawieniaView.xaml
    /// </summary>
    public partial class WfMagDoPaczkomatyUstawieniaView
    {
        public WfMagDoPaczkomatyUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
