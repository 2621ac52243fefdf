/*
 * Grid of historical lists with a user-saved column layout and two scanner-style text boxes. The
 * layout is read from an XML file in the settings directory when the control is built and is
 * written back by the save button. Enter in the status box adds a status after a scan, and Enter
 * in the PMS number box fetches the list for that number. Each action runs only when the view
 * model's Can check allows it.
 */
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.HISTORIA.VIEWMODEL;

namespace DorvaTor.View.HISTORIA.VIEW
{
    /// <summary>
    /// Interaction logic for ListyHistoryczneView.xaml
    /// </summary>
    public partial class ListyHistoryczneView : UserControl
    {
        /// <summary>
        /// File name joined to the settings directory in both the constructor and the save handler,
        /// so saving and restoring use the same path.
        /// </summary>
        private const string LAYOUT = "dgListyHistoryczne.xml";
        private ListyHistoryczneViewModel _vm;


        public ListyHistoryczneView(ListyHistoryczneViewModel vm)
        {
            InitializeComponent();

            _vm = vm;

            this.DataContext = vm;

            var path = System.IO.Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);
            // With no saved file, the grid keeps the layout defined in XAML.
            if (File.Exists(path))
            {
                dgListyHistoryczne.RestoreLayoutFromXml(path);
            }
        }

        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            var path = System.IO.Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);
            dgListyHistoryczne.SaveLayoutToXml(path);
        }

        private void TxtNrListuDoStatusu_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (_vm.CanDodajStatusPoSkanieExecute())
                {
                    _vm.DodajStatusPoSkanieExecute();
                }
            }
        }

        private void DgListyHistoryczne_OnCurrentColumnChanged(object sender, DevExpress.Xpf.Grid.CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgListyHistoryczneTableView, e);
        }

        private void TxtNumerPms_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (_vm.CanPobierzListuDoNumeruPmsExecute())
                {
                    _vm.PobierzListuDoNumeruPmsExecute();
                    // Selecting the whole text lets the next typed or scanned number replace it;
                    // an empty box just gets focus back.
                    if (!string.IsNullOrWhiteSpace(txtNumerPms.Text))
                        txtNumerPms.Select(0, txtNumerPms.Text.Length);
                    else
                        txtNumerPms.Focus();
                }
            }
        }

        private void DgListyHistoryczne_OnCustomUnboundColumnData(object sender, DevExpress.Xpf.Grid.GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(dgListyHistoryczne, e);
        }
    }
}
