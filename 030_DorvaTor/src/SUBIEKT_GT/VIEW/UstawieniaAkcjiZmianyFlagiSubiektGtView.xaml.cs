/*
 * Code-behind for a settings control that builds its XAML content and binds it to the given
 * UstawieniaAkcjiZmianyFlagiSubiektGtViewModel through DataContext.
 */
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// Interaction logic for UstawieniaAkcjiZmianyFlagiSubiektGtView.xaml
    /// </summary>
    public partial class UstawieniaAkcjiZmianyFlagiSubiektGtView : UserControl
    {
        public UstawieniaAkcjiZmianyFlagiSubiektGtView(UstawieniaAkcjiZmianyFlagiSubiektGtViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
