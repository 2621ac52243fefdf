using DevExpress.Xpf.Core;

namespace DorvaTor.View.POLACZENIA
{
    /// <summary>
    /// Window of the MySQL connection settings (server, port, database, user, password); the
    /// caller reads CzyZapisany and Konfiguracja of the view model after ShowDialog.
    /// </summary>
    public partial class KonfiguracjaPolaczeniaMySqlView : DXWindow
    {
        public KonfiguracjaPolaczeniaMySqlView(KonfiguracjaPolaczeniaMySqlViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
