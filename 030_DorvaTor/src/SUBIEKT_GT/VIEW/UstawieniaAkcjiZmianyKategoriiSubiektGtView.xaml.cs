/*
 * Code-behind for a settings control that takes a ready view model from its caller and uses it as
 * the binding source for the whole control.
 */
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// Interaction logic for UstawieniaAkcjiZmianyKategoriiSubiektGtView.xaml
    /// </summary>
    public partial class UstawieniaAkcjiZmianyKategoriiSubiektGtView : UserControl
    {
        public UstawieniaAkcjiZmianyKategoriiSubiektGtView(UstawieniaAkcjiZmianyKategoriiSubiektGtViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
