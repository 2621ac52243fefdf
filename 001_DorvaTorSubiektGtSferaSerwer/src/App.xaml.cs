using System.Windows;

namespace DorvaTor.SubiektGt.SferaSerwer
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
