/*
 * WPF window whose constructor loads its XAML content, then binds it to the supplied view model.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.PRZEWOZNIK.FEDEX.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.VIEW
{
    public partial class KontaFedExView : DXWindow 
    {
        public KontaFedExView(KontaFedExViewModel vm)
        {
            InitializeComponent();
            
            DataContext = vm;
        }
    }
}
