using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// View of UstawieniaAkcjiSubiektGtDlaStatusowMagazynowychViewModel, shown by the window service
    /// through the template in SzablonyWidokowSubiektGt.xaml; the view model comes as the DataContext.
    /// </summary>
    public partial class UstawieniaAkcjiSubiektGtDlaStatusowMagazynowychView : UserControl
    {
        public UstawieniaAkcjiSubiektGtDlaStatusowMagazynowychView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs after WybranaAkcja is updated through the binding; the view model builds the editor
        /// of the selected action (it edits the action in place), or null when none is selected.
        /// </summary>
        private void LbAkcje_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var vm = DataContext as UstawieniaAkcjiSubiektGtDlaStatusowMagazynowychViewModel;
            ccUstawieniaAkcji.Content = vm?.WyswietlUstawieniaAkcjiExecute();
        }
    }
}
