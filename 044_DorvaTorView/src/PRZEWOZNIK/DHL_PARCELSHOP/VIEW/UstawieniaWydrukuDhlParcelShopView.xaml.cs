namespace DorvaTor.View.PRZEWOZNIK.DHL_PARCELSHOP.VIEW
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for UstawieniaWydrukuDhlParcelShopView.xaml
    /// </summary>
    public partial class UstawieniaWydrukuDhlParcelShopView : UserControl
    {
        /// <summary>
        /// Konstruktor klasy UstawieniaWydrukuDhlParcelShopView.
        /// </summary>
        public UstawieniaWydrukuDhlParcelShopView()
        {
            // This view has no code-behind logic apart from loading its XAML.
            this.InitializeComponent();
        }
    }
}
