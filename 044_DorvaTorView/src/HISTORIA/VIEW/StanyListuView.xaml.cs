/*
 * Window showing the given record states, wrapping the passed list in a new StanyListuViewModel as
 * its data context.
 */
using System.Collections.Generic;
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.View.HISTORIA.VIEWMODEL;

namespace DorvaTor.View.HISTORIA.VIEW
{
    public partial class StanyListuView : DXWindow
    {
        public StanyListuView(List<StanRekorduZrodla> stany)
        {
            InitializeComponent();

            DataContext = new StanyListuViewModel(stany);
        }
    }
}
