/*
 * Code-behind for the WPF control; its constructor only loads the XAML through
 * InitializeComponent.
 */
using DevExpress.Xpf.Grid;
using System.Windows.Controls;
namespace DorvaTor.View.WYDANIA
{
    public partial class UstawieniaDlaGrupWarunkowView : UserControl
    {
        public UstawieniaDlaGrupWarunkowView()
        {
            InitializeComponent();
        }
    }
}
