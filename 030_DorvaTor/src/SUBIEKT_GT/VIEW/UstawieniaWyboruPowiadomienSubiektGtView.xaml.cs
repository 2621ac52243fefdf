using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// The view of UstawieniaWyboruPowiadomienSubiektGtViewModel (the way of choosing, the pattern, the text-to-configuration mappings, Zapisz, Anuluj), shown by the window service through the Subiekt GT view
    /// templates.
    /// </summary>
    public partial class UstawieniaWyboruPowiadomienSubiektGtView : UserControl
    {
        public UstawieniaWyboruPowiadomienSubiektGtView()
        {
            InitializeComponent();
        }
    }
}
