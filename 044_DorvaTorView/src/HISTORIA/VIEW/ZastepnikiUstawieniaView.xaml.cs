/*
 * Code-behind for a user control that only loads its XAML layout in the constructor and holds no
 * logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.HISTORIA.VIEW
{
    /// <summary>
    /// Interaction logic for ZastepnikiUstawieniaView.xaml
    /// </summary>
    public partial class ZastepnikiUstawieniaView : UserControl
    {
        public ZastepnikiUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
