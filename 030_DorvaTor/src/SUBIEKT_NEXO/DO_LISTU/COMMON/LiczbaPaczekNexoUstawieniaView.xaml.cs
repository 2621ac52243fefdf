using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    /// <summary>
    /// View of LiczbaPaczekNexoUstawieniaViewModel, shown by the window service through the template in
    /// SzablonyWidokowSubiektNexo.xaml; the view model comes as the DataContext.
    /// </summary>
    public partial class LiczbaPaczekNexoUstawieniaView : UserControl
    {
        public LiczbaPaczekNexoUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
