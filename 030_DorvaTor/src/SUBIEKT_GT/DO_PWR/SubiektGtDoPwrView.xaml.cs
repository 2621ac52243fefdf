/*
 * Code-behind for the PWR settings view, which takes its view model from the constructor and uses
 * it as the DataContext.
 */
using DorvaTor.SUBIEKT_GT.VIEW;
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.DO_PWR
{
    /// <summary>
    /// Logika interakcji dla klasy SubiektGtDoPwrView.xaml 
    /// </summary>
    public partial class SubiektGtDoPwrView
    {
        public SubiektGtDoPwrView(SubiektGtDoPwrUstawieniaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
