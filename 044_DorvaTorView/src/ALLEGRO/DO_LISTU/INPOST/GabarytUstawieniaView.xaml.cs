/*
 * Code-behind for the parcel size settings view. Its constructor only loads the XAML layout
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace DorvaTor.View.ALLEGRO.DO_LISTU.INPOST
{
    /// <summary>
    /// Interaction logic for GabarytUstawieniaView.xaml
    /// </summary>
    public partial class GabarytUstawieniaView : UserControl
    {
        public GabarytUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
