using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// The view of DefinicjePaczekSubiektGtUstawieniaViewModel (the sources of the parcel definitions, their attributes and parsing, Zapisz, Anuluj), shown by the window service through the Subiekt GT view
    /// templates.
    /// </summary>
    public partial class DefinicjePaczekSubiektGtUstawieniaView : UserControl
    {
        public DefinicjePaczekSubiektGtUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
