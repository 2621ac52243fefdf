using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// View of its view model, shown by the window service through the template in
    /// SzablonyWidokowSubiektGt.xaml; the view model comes as the DataContext.
    /// </summary>
    public partial class PunktacjaFlagSubiektGtView : UserControl
    {
        public PunktacjaFlagSubiektGtView()
        {
            InitializeComponent();
        }
    }
}
