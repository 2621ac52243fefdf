/*
 * Code-behind that puts the cursor in the barcode text box when the view is built, refits the two
 * grids' columns whenever their item sources change, and on the Return key runs the view model's
 * scan action when its check allows.
 */
using System.Windows.Controls;
using System.Windows.Input;
using DorvaTor.View.COMMON.HELPERS;


namespace DorvaTor.View.PRZYGOTOWANIE_LISTU
{
    public partial class PrzygotowanieListuView : UserControl
    {
        public PrzygotowanieListuView()
        {
            InitializeComponent();
            txtWpisanyKodKreskowy.Focus();
        }

        private void DgUstawienia_OnItemsSourceChanged(object sender, DevExpress.Xpf.Grid.ItemsSourceChangedEventArgs e)
        {
            GridControllHelpers.BestFit(DgUstawienia);
        }

        private void DgOpakowania_OnItemsSourceChanged(object sender, DevExpress.Xpf.Grid.ItemsSourceChangedEventArgs e)
        {
            GridControllHelpers.BestFit(dgOpakowania);
        }

        private void TxtWpisanyKodKreskowy_OnKeyUp(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Return)
            {
                // The direct cast requires DataContext to be a PrzygotowanieListuViewModel and
                // throws otherwise.
                var context = (PrzygotowanieListuViewModel) DataContext;
                if(context.CanSkanujKodExecute())
                {
                    context.SkanujKodExecute(); 
                }
            }
        }
    }
}
