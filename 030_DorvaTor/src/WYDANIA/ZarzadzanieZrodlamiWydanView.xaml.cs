using System.Windows.Controls;

namespace DorvaTor.WYDANIA
{
    /// <summary>
    /// View of ZarzadzanieZrodlamiWydanViewModel, shown by the window service through the template in
    /// the application's resources (App.xaml); the view model comes as the DataContext.
    /// </summary>
    public partial class ZarzadzanieZrodlamiWydanView : UserControl
    {
        public ZarzadzanieZrodlamiWydanView()
        {
            InitializeComponent();
        }
    }
}
