/*
 * Settings editor control for the transaction-data copy action, bound to the view model passed in,
 * that inserts the chosen content placeholder into the content text box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DorvaTor.Synch.S2Sgt.SGT_KONCOWY.VIEWMODEL;

namespace DorvaTor.Synch.S2Sgt.SGT_KONCOWY.VIEW
{
    /// <summary>
    /// Interaction logic for PrzeniesienieDanychTransakcjiSgtKoncowyUstawieniaView.xaml
    /// </summary>
    public partial class PrzeniesienieDanychTransakcjiSgtKoncowyUstawieniaView : UserControl
    {
        private readonly PrzeniesienieDanychTransakcjiSgtKoncowyUstawieniaViewModel _vm;

        public PrzeniesienieDanychTransakcjiSgtKoncowyUstawieniaView(
              PrzeniesienieDanychTransakcjiSgtKoncowyUstawieniaViewModel vm)
        {
            InitializeComponent();
            // Haki żeby używać osobno RadioButtonów
            var unikalnaGrupa = Guid.NewGuid().ToString("N");
            rbMiejsce1.GroupName = unikalnaGrupa;
            rbMiejsce2.GroupName = unikalnaGrupa;

            _vm = vm;
            DataContext = vm;
        }

        private void BDodaj_OnClick(object sender, RoutedEventArgs e)
        {
            // Setting SelectedText replaces the current selection, or inserts at the caret when
            // nothing is selected, with the text of the placeholder picked in the view model.
            txtTresc.SelectedText = _vm.WybranyZastepnik.ToString();
        }
    }
}
