using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// The view of TowarDoWyboruSubiektGtViewModel (the products sharing a barcode, Wybierz, Anuluj), shown by the window service through the Subiekt GT view
    /// templates.
    /// </summary>
    public partial class TowarDoWyboruSubiektGtView : UserControl
    {
        public TowarDoWyboruSubiektGtView()
        {
            InitializeComponent();
        }
    }
}
