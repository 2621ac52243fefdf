using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    /// <summary>
    /// View of its view model, shown by the window service through the template in
    /// SzablonyWidokowSubiektNexo.xaml; the view model comes as the DataContext.
    /// </summary>
    public partial class PunktacjaFlagSubiektNexoView : UserControl
    {
        public PunktacjaFlagSubiektNexoView()
        {
            InitializeComponent();
        }
    }
}
