/*
 * Window that takes its view model from the caller and sets it as the DataContext once
 * InitializeComponent has loaded the XAML.
 */
using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class ParametryImportuZSubiektaNexoView : DXWindow
    {
        public ParametryImportuZSubiektaNexoView(ParametryImportuZSubiektaNexoViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
