/*
 * Shows a ListaAdresowViewModel's addresses in the dgListaAdresow grid. The grid's layout is
 * restored from an XML file in the application's settings folder on construction and written back
 * when the save-layout button is clicked.
 */
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace DorvaTor.View.KONTRAHENCI
{
    /// <summary>
    /// Interaction logic for ListaAdresowView.xaml
    /// </summary>
    public partial class ListaAdresowView : UserControl
    {
        private const string LAYOUT = "dgListaAdresow.xml";

        public ListaAdresowView(ListaAdresowViewModel vm)
        {
            InitializeComponent();
            this.DataContext = vm;
            var path = System.IO.Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);
            // With no saved file, the grid keeps the layout defined in its XAML.
            if (File.Exists(path))
            {
                dgListaAdresow.RestoreLayoutFromXml(path);
            }
        }

        /// <summary>
        /// Overwrites the same file the constructor reads, so later instances start with this
        /// layout.
        /// </summary>
        private void bZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            dgListaAdresow.SaveLayoutToXml(System.IO.Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT));
        }
    }
}
