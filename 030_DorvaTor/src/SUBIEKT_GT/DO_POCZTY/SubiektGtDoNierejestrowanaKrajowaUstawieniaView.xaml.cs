using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    /// <summary>
    /// The view of SubiektGtDoNierejestrowanaKrajowaUstawieniaViewModel (the settings' fields, the buttons of their setting windows, Zapisz and
    /// Anuluj), shown by the window service through the Subiekt GT view templates.
    /// </summary>
    public partial class SubiektGtDoNierejestrowanaKrajowaUstawieniaView : UserControl
    {
        public SubiektGtDoNierejestrowanaKrajowaUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
