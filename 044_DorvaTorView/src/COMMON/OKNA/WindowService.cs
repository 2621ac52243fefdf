/*
 * Shows a view model in a modal, centred DevExpress window whose content and data context are both
 * the view model, so WPF renders it through a data template matching its type. ShowWindow sizes
 * the window to its content. ShowWindowResize fixes the starting width and reports the final one.
 */
using System.Windows;
using DevExpress.Xpf.Core;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.View.COMMON.OKNA
{
    public class WindowService : IWindowService
    {

        public void ShowWindow(object viewModel, string nazwa)
        {
            DXWindow dlg = new DXWindow()
            {
                Content = viewModel,
                DataContext = viewModel,
                Title = nazwa,
                WindowStartupLocation=WindowStartupLocation.CenterScreen,
                SizeToContent=SizeToContent.WidthAndHeight
            };
            dlg.ShowDialog();
        }
        public double ShowWindowResize(object viewModel, string nazwa, double szerokosc)
        {
            DXWindow dlg = new DXWindow()
            {
                Content = viewModel,
                DataContext = viewModel,
                Title = nazwa,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                SizeToContent = System.Windows.SizeToContent.Height,
                Width=szerokosc
            };
            dlg.ShowDialog();

            // This is read after ShowDialog returns, so it is the width at closing, including any
            // resize by the user.
            return dlg.Width;
        }
    }
}
