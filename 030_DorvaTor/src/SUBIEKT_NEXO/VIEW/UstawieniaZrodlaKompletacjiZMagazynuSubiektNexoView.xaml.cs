/*
 * User control that receives its view model through the constructor and uses it as the
 * DataContext, unlike the views here that the window service shows through a template.
 */
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class UstawieniaZrodlaKompletacjiZMagazynuSubiektNexoView : UserControl
    {
        public UstawieniaZrodlaKompletacjiZMagazynuSubiektNexoView(UstawieniaZrodlaKompletacjiZMagazynuSubiektNexoViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
