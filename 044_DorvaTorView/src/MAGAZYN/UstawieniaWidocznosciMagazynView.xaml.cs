namespace DorvaTor.View.MAGAZYN
{
    /// <summary>
    /// The view of UstawieniaWidocznosciMagazynViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class UstawieniaWidocznosciMagazynView : System.Windows.Controls.UserControl
    {
        public UstawieniaWidocznosciMagazynView()
        {
            InitializeComponent();
        }
    }
}
