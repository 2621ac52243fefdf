using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    /// <summary>
    /// View of OpisNexoUstawieniaViewModel, shown by the window service through the template in
    /// SzablonyWidokowSubiektNexo.xaml; the view model comes as the DataContext.
    /// </summary>
    public partial class OpisNexoUstawieniaView : UserControl
    {
        public OpisNexoUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
