/*
 * Code-behind whose constructor only loads the XAML; layout and bindings live in the markup.
 */
namespace DorvaTor.View.ALLEGRO.VIEW
{
    using System.CodeDom.Compiler;
    using System.Windows;
    using System.Windows.Controls;

    public partial class KontaAllegroView
    {
        public KontaAllegroView()
        {
            this.InitializeComponent();
        }
    }
}
