/*
 * Code-behind for the DSV print settings view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.DSV
{
    public partial class UstawieniaWydrukuDsvView : UserControl
    {
        public UstawieniaWydrukuDsvView()
        {
            InitializeComponent();
        }
    }
}
