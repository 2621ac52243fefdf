namespace DorvaTor.View.MAGAZYN
{
    /// <summary>
    /// The view of UstawieniaWydrukuListyMagazynowejViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class UstawieniaWydrukuListyMagazynowejView : System.Windows.Controls.UserControl
    {
        public UstawieniaWydrukuListyMagazynowejView()
        {
            InitializeComponent();
        }
    }
}
