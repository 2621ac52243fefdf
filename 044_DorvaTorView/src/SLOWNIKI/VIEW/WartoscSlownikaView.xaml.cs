/*
 * Dialog window for one dictionary value; the constructor loads the XAML layout and then binds it
 * to the given view model.
 */
using DevExpress.Xpf.Core;
using DorvaTor.View.SLOWNIKI.VIEWMODEL;
using System.Windows;

namespace DorvaTor.View.SLOWNIKI.VIEW
{
    public partial class WartoscSlownikaView : DXWindow
    {
        public WartoscSlownikaView(WartoscSlownikaViewModel vm)
        {
            InitializeComponent();

            DataContext = vm;
        }
    }
}
