/*
 * Shows the list of synchronization actions beside a panel holding the settings editor for the
 * selected action. When the selection changes, the view model builds a new editor and it replaces
 * whatever the panel held. Before the grid refreshes its layout, the settings from the editor in
 * the panel are written back into the view model's shared settings object and the panel is
 * emptied. Only the transaction-data copy action can be written back this way.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DorvaTor.Synch.S2Sgt.ENUMS;
using DorvaTor.Synch.S2Sgt.SGT_KONCOWY.MODEL.AKCJE;
using DorvaTor.Synch.S2Sgt.SGT_KONCOWY.VIEWMODEL;
using System.Windows.Controls;

namespace DorvaTor.Synch.S2Sgt.SGT_KONCOWY.VIEW
{
    /// <summary>
    /// Logika interakcji dla klasy UstawieniaAkcjiSynchronizacjiSgtKoncowyView.xaml
    /// </summary>
    public partial class UstawieniaAkcjiSynchronizacjiSgtKoncowyView : UserControl
    {
        public UstawieniaAkcjiSynchronizacjiSgtKoncowyView()
        {
            InitializeComponent();
        }

        private void DgListaAkcji_OnSelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            // GetWidokUstawien builds a new editor on each call and returns null when no action is
            // selected.
            var widokUstawien = ((UstawieniaAkcjiSynchronizacjiSgtKoncowyViewModel)DataContext).GetWidokUstawien();
            if (widokUstawien != null)
            {
                // The panel is cleared first, so it holds only the view for the current selection.
                stcPanelUstawien.Children.Clear();
                stcPanelUstawien.Children.Add(widokUstawien);
            }
            else
            {
                // With no selection the panel is left empty.
                stcPanelUstawien.Children.Clear();
            }
        }

        private void DgListaAkcjiTableView_OnBeforeLayoutRefresh(object sender, CancelRoutedEventArgs e)
        {
            // Write-back happens only while an editor is shown. After it runs, the panel is empty,
            // so a second refresh does nothing.
            if (stcPanelUstawien.Children.Count > 0)
            {
                var vm = (UstawieniaAkcjiSynchronizacjiSgtKoncowyViewModel)DataContext;
                var akcja = vm.WybranaAkcja;
                // Only the copy action is handled. For any other type with an editor in the panel,
                // this throws rather than losing its settings silently.
                if (akcja.Typ == TypAkcjiSynchronizacji.SkopiowanieDanychTransakcji)
                {
                    // Assumes the panel's first child is the copy editor, and reads the settings
                    // object its view model was editing.
                    var podane = ((PrzeniesienieDanychTransakcjiSgtKoncowyUstawieniaViewModel)((PrzeniesienieDanychTransakcjiSgtKoncowyUstawieniaView)stcPanelUstawien.Children[0]).DataContext).Ustawienia;
                    // Stores the edited settings under the copy type in the shared settings, which
                    // PrzedZapisem later serializes.
                    vm.Ustawienia.AktualizujUstawienie(TypAkcjiSynchronizacji.SkopiowanieDanychTransakcji, podane);
                    stcPanelUstawien.Children.Clear();
                    return;
                }
                throw new System.NotImplementedException($"Brak możliwości zapisania ustawień dla typu {akcja.Typ}");
            }
        }
    }
}
