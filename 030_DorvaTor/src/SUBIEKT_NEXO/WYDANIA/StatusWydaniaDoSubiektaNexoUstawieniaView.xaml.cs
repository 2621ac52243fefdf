/*
 * Code-behind for a WPF user control whose constructor only runs InitializeComponent, which builds
 * the layout declared in the matching XAML.
 */
using System.Windows;
using System.Windows.Controls;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;

namespace DorvaTor.SUBIEKT_NEXO.WYDANIA
{
    /// <summary>
    /// Interaction logic for StatusWydaniaDoSubiektaNexoUstawieniaView.xaml
    /// </summary>
    public partial class StatusWydaniaDoSubiektaNexoUstawieniaView : UserControl
    {
        public StatusWydaniaDoSubiektaNexoUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
