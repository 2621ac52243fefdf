using DevExpress.Xpf.Core;

namespace DorvaTor.View.POLACZENIA
{
    /// <summary>
    /// Window of the MS SQL connection settings (server, authorisation, database, time limit); the
    /// caller reads CzyZapisany and Konfiguracja of the view model after ShowDialog.
    /// </summary>
    public partial class KonfiguracjaPolaczeniaMsSqlView : DXWindow
    {
        public KonfiguracjaPolaczeniaMsSqlView(KonfiguracjaPolaczeniaMsSqlViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
