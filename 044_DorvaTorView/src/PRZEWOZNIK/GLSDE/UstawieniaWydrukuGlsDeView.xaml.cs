/*
 * WPF user control whose visual content is defined in its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.GLSDE
{
    public partial class UstawieniaWydrukuGlsDeView : UserControl
    {
        public UstawieniaWydrukuGlsDeView()
        {
            // Loads the XAML-defined elements; without this call the control stays empty.
            InitializeComponent();
        }
    }
}
