/*
 * Code-behind whose constructor only loads the XAML, so the view's layout, bindings and behaviour
 * are defined in its markup.
 */
namespace DorvaTor.View.ALLEGRO.VIEW
{
    using System.CodeDom.Compiler;
    using System.Windows;
    using System.Windows.Controls;
    using DevExpress.Xpf.Grid;
    using DorvaTor.View.ALLEGRO.VIEWMODEL;

    public partial class UstawieniaPoEksporcieAllegroView
    {
        public UstawieniaPoEksporcieAllegroView()
        {
            this.InitializeComponent();
        }
    }
}
