using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// The view of SubiektGtDoAllegroValrovia48UstawieniaViewModel (the settings' fields, the buttons of their setting windows, Zapisz and
    /// Anuluj), shown by the window service through the Subiekt GT view templates.
    /// </summary>
    public partial class SubiektGtDoAllegroValrovia48UstawieniaView : UserControl
    {
        public SubiektGtDoAllegroValrovia48UstawieniaView()
        {
            InitializeComponent();
        }
    }
}
