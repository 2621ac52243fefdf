/*
 * Code-behind for a user control with no logic beyond loading its XAML.
 */
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.GEIS.VIEW
{
    /// <summary>
    /// Interaction logic for DaneZamawianiaKurieraView.xaml
    /// </summary>
    public partial class DaneZamawianiaKurieraView : UserControl
    {
        public DaneZamawianiaKurieraView()
        {
            InitializeComponent();
        }
    }
}
