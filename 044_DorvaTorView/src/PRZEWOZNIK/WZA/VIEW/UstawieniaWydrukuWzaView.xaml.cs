/*
 * Code-behind for a XAML user control with no logic of its own beyond loading its markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.WZA.VIEW
{
    /// <summary>
    /// Interaction logic for UstawieniaWydrukuWzaView.xaml
    /// </summary>
    public partial class UstawieniaWydrukuWzaView : UserControl
    {
        public UstawieniaWydrukuWzaView()
        {
            // Builds the controls declared in the XAML.
            InitializeComponent();
        }

    }
}
