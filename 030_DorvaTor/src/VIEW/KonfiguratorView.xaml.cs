/*
 * Hosts a configurator window whose view model is built from the program name, version,
 * publication date and the settings store passed in, and is set as the DataContext. Checkbox edits
 * in the two grids are committed to their bound rows before the matching view-model method runs.
 * Closing the window needs a Yes answer.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.VIEW
{
    /// <summary>
    /// Interaction logic for KonfiguratorView.xaml
    /// </summary>
    public partial class KonfiguratorView : DXWindow
    {
        #region Constructors

        public KonfiguratorView(string nazwaProgramu, string wersjaProgramu, System.DateTime dataPublikacji, DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            this.InitializeComponent();
            _vm = new KonfiguratorViewModel(nazwaProgramu, wersjaProgramu, dataPublikacji, bazaUstawienPlikowych);
            this.DataContext = _vm;
            this.dgNetidyEksportuTableView.BestFitColumns();
        }

        #endregion Constructors

        #region Private Members

        private KonfiguratorViewModel _vm = null;

        #endregion Private Members

        private void PmsZaznaczone_OnEditValueChanged(object sender, DevExpress.Xpf.Editors.EditValueChangedEventArgs e)
        {
            // CommitEditing pushes the pending cell value into the bound row first, so
            // WybranoPmsExecute reads the new state rather than the value from before the edit.
            this.dgPmsTableView.CommitEditing();
            _vm.WybranoPmsExecute();
        }

        private void dgNetidyEksportuZaznaczone_OnEditValueChanged(object sender, DevExpress.Xpf.Editors.EditValueChangedEventArgs e)
        {
            // Uses the same commit-then-execute order as the PMS handler, here before
            // WybranoRodzajPrzesylkiExecute.
            this.dgNetidyEksportuTableView.CommitEditing();
            _vm.WybranoRodzajPrzesylkiExecute();
        }

        private void KonfiguratorView_OnClosing(object sender, CancelEventArgs e)
        {
            // Only a No answer cancels the close and keeps the window open; Yes lets it proceed.
            if (System.Windows.MessageBoxResult.No == DevExpress.Xpf.Core.DXMessageBox.Show("Czy na pewno chcesz zakończyć pracę konfiguratora?", "Zamykanie", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question))
            {
                e.Cancel = true;
                return;
            }
            
        }
    }

}
