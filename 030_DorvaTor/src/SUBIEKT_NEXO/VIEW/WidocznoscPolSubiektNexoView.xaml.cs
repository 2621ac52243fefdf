using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    /// <summary>
    /// View of WidocznoscPolSubiektNexoViewModel, shown by the window service through the template in
    /// SzablonyWidokowSubiektNexo.xaml; the view model comes as the DataContext.
    /// </summary>
    public partial class WidocznoscPolSubiektNexoView : UserControl
    {
        public WidocznoscPolSubiektNexoView()
        {
            InitializeComponent();
        }
    }
}
