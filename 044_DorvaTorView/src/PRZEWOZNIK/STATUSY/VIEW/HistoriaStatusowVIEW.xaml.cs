/*
 * Code-behind for the status history window, which takes the given view model as its data context.
 */
using DorvaTor.View.PRZEWOZNIK.STATUSY.VIEWMODEL;
using System.Windows;

namespace DorvaTor.View.PRZEWOZNIK.STATUSY.VIEW
{
    /// <summary>
    /// Interaction logic for HistoriaStatusowVIEW.xaml
    /// </summary>
    public partial class HistoriaStatusowVIEW : Window
    {
        public HistoriaStatusowVIEW(HistoriaStatusowVIEWModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
