/*
 * Code-behind for a user control that only loads its XAML-defined content.
 */
using System.Windows;

namespace DorvaTor.View.WYDRUK_DEFINICJE.VIEW
{
    public partial class DefinicjaWydrukuView : System.Windows.Controls.UserControl 
    {
        public DefinicjaWydrukuView()
        {
            InitializeComponent();
        }
    }
}
