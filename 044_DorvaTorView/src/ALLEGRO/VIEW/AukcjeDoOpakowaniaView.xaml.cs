/*
 * Code-behind for a DevExpress grid whose columns are fitted to their content each time its items
 * source changes.
 */
namespace DorvaTor.View.ALLEGRO.VIEW
{
    using System.CodeDom.Compiler;
    using System.Windows;
    using System.Windows.Controls;
    using DevExpress.Xpf.Grid;
    using DevExpress.Xpf.Grid.LookUp;

    public partial class AukcjeDoOpakowaniaView
    {
        public AukcjeDoOpakowaniaView()
        {
            this.InitializeComponent();
        }
        
        

        /// <summary>
        /// Casts the grid's view to TableView, so the grid must use a table view.
        /// </summary>
        private void DgOpakowania_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            ((TableView)dgOpakowania.View).BestFitColumns();
        }
    }
}
