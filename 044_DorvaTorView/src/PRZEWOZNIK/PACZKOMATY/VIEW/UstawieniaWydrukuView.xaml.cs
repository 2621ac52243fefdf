/*
 * Code-behind for the print settings view; it only loads the XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.PACZKOMATY.VIEW
{
    /// <summary>
    /// Interaction logic for UstawieniaWydrukuView.xaml
    /// </summary>
    public partial class UstawieniaWydrukuView
    {
        public UstawieniaWydrukuView()
        {
            InitializeComponent();
        }
    }
}
