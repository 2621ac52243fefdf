using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    /// <summary>
    /// View of WyborDokumentuNexoViewModel, shown by the window service through the template in
    /// SzablonyWidokowSubiektNexo.xaml; the view model comes as the DataContext.
    /// </summary>
    public partial class WyborDokumentuNexoView : UserControl
    {
        public WyborDokumentuNexoView()
        {
            InitializeComponent();
        }
    }
}
