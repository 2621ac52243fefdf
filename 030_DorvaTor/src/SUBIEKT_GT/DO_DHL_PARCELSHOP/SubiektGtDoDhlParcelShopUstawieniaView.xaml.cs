/*
 * Code-behind for a WPF UserControl whose constructor only builds the layout defined in its XAML
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.DO_DHL_PARCELSHOP
{
    /// <summary>
    /// Interaction logic for SubiektGtDoDhlParcelShopUstawieniaView.xaml
    /// </summary>
    public partial class SubiektGtDoDhlParcelShopUstawieniaView : UserControl
    {
        public SubiektGtDoDhlParcelShopUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
