using DevExpress.Xpf.Core;

namespace DorvaTor.View.POLACZENIA
{
    /// <summary>
    /// Window for the settings of a connection to another source (server, database, login and the
    /// SQL query that fetches its records); the query can be tried before saving.
    /// </summary>
    public partial class UstawieniaPolaczeniaView : DXWindow
    {
        public UstawieniaPolaczeniaView(UstawieniaPolaczeniaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
