/*
 * Code-behind for a WPF user control whose constructor only loads its XAML-defined content.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.WYDANIA
{
    public partial class ScenariuszeUzytkownikaView : UserControl
    {
        public ScenariuszeUzytkownikaView()
        {
            InitializeComponent();
        }
    }
}
