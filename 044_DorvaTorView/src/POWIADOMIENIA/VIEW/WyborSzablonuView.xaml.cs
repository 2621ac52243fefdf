/*
 * Code-behind for a template list: a double-click on the list, or releasing Enter over it, calls
 * the DataContext view model's ZapiszExecute, but only when its CanZapiszExecute returns true.
 */
using System.Windows.Controls;
using System.Windows.Input;
using DorvaTor.View.POWIADOMIENIA.VIEWMODEL;

namespace DorvaTor.View.POWIADOMIENIA.VIEW
{
    /// <summary>
    /// Interaction logic for WyborSzablonuView.xaml
    /// </summary>
    public partial class WyborSzablonuView : UserControl
    {
        public WyborSzablonuView()
        {
            InitializeComponent();
        }

        private void LbSzablony_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // DataContext must already hold a WyborSzablonuViewModel when the list raises this
            // event, because the cast needs that type.
            WyborSzablonuViewModel model = (WyborSzablonuViewModel) DataContext;
            if (model.CanZapiszExecute(null))
            {
                model.ZapiszExecute(null);
            }
        }

        private void LbSzablony_OnKeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter is handled and other keys do nothing; KeyUp fires once when the key is
            // released.
            if (e.Key == Key.Return)
            {
                WyborSzablonuViewModel model = (WyborSzablonuViewModel) DataContext;
                if (model.CanZapiszExecute(null))
                {
                    model.ZapiszExecute(null);
                }
            }
        }
    }
}
