using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    /// <summary>
    /// View of UstawieniaAkcjiSubiektNexoDlaStatusowMagazynowychViewModel, shown by the window service
    /// through the template in SzablonyWidokowSubiektNexo.xaml; the view model comes as the DataContext.
    /// </summary>
    public partial class UstawieniaAkcjiSubiektNexoDlaStatusowMagazynowychView : UserControl
    {
        public UstawieniaAkcjiSubiektNexoDlaStatusowMagazynowychView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs after WybranaAkcja is updated through the binding; the view model builds the editor
        /// of the selected action (it edits the action in place), or null when none is selected.
        /// </summary>
        private void LbAkcje_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var vm = DataContext as UstawieniaAkcjiSubiektNexoDlaStatusowMagazynowychViewModel;
            ccUstawieniaAkcji.Content = vm?.WyswietlUstawieniaAkcjiExecute();
        }
    }
}
