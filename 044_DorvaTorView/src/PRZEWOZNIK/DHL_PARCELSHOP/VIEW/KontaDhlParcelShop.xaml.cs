/*
 * Code-behind for the DHL ParcelShop accounts view; the constructor only loads the XAML content.
 */
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.DHL_PARCELSHOP.VIEW
{
    /// <summary>
    /// Interaction logic for KontaDhlParcelShop.xaml
    /// </summary>
    public partial class KontaDhlParcelShopView : UserControl
    {
        public KontaDhlParcelShopView()
        {
            InitializeComponent();
        }
    }
}
