/*
 * A dialog for Delta print settings that only loads its XAML and binds the supplied view model as
 * DataContext, leaving all behaviour to that view model.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DorvaTor.View.PRZEWOZNIK.DELTAKURIER.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.DELTAKURIER.VIEW
{
    /// <summary>
    /// Logika interakcji dla klasy UstawieniaWydrukuDeltaView.xaml
    /// </summary>
    public partial class UstawieniaWydrukuDeltaView : DXWindow
    {
        public UstawieniaWydrukuDeltaView(UstawieniaWydrukuDeltaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
