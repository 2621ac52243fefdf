/*
 * User control built with the view model its caller passes in, which becomes its DataContext after
 * the XAML loads.
 */
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class UstawieniaAkcjiZmianyFlagiSubiektNexoView : UserControl
    {
        public UstawieniaAkcjiZmianyFlagiSubiektNexoView(UstawieniaAkcjiZmianyFlagiSubiektNexoViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
