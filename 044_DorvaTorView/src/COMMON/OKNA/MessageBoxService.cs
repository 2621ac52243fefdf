using DevExpress.Xpf.Core;
using DorvaTor.Model.INTERFEJSY;
using System.Windows;

namespace DorvaTor.View.COMMON.OKNA
{
    /// <summary>
    /// Adapter over DXMessageBox so callers depend only on IMessageBoxService.
    /// </summary>
    public class MessageBoxService : IMessageBoxService
    {
        public MessageBoxService()
        {

        }

        public MessageBoxResult Show(string tresc, string tytul, MessageBoxButton przyciski, MessageBoxImage ikona)
        {
            var res = DXMessageBox.Show(tresc, tytul, przyciski, ikona);
            return res;
        }
        /// <summary>
        /// zaznaczony is passed as the default result, so it is the preselected button.
        /// </summary>
        public MessageBoxResult Show(string tresc, string tytul, MessageBoxButton przyciski,
            MessageBoxImage ikona, MessageBoxResult zaznaczony)
        {
            var res = DXMessageBox.Show(tresc, tytul, przyciski, ikona, zaznaczony);
            return res;
        }
    }
}
