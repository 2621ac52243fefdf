namespace DorvaTor.Synch.S2Sgt.VIEW
{
    /// <summary>
    /// Widok parametrów importu z Sello (ParametryImportuzSelloViewModel), pokazywany przez szablon z App.xaml.
    /// </summary>
    public partial class ParametryImportuzSelloView
    {
        public ParametryImportuzSelloView()
        {
            InitializeComponent();
        }
    }
}
