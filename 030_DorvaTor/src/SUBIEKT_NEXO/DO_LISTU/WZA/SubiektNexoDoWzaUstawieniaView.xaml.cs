using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.WZA
{
    /// <summary>
    /// View of SubiektNexoDoWzaUstawieniaViewModel, shown by the window service through the template in
    /// SzablonyWidokowSubiektNexo.xaml; the view model comes as the DataContext.
    /// </summary>
    public partial class SubiektNexoDoWzaUstawieniaView : UserControl
    {
        public SubiektNexoDoWzaUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
