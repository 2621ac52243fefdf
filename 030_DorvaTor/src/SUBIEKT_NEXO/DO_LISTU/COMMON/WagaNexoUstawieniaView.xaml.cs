using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    /// <summary>
    /// View of WagaNexoUstawieniaViewModel, shown by the window service through the template in
    /// SzablonyWidokowSubiektNexo.xaml; the view model comes as the DataContext.
    /// </summary>
    public partial class WagaNexoUstawieniaView : UserControl
    {
        public WagaNexoUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
