/*
 * Code-behind for a user control that takes its view model through the constructor and resizes the
 * grid's columns to fit whenever the grid is given new data.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace DorvaTor.View.OPAKOWANIA
{
    /// <summary>
    /// Interaction logic for OpakowaniaView.xaml
    /// </summary>
    public partial class OpakowaniaView : UserControl
    {
        public OpakowaniaView(OpakowaniaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }

        private void DgOpakowania_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            ((TableView) dgOpakowania.View).BestFitColumns();
        }
    }
}
