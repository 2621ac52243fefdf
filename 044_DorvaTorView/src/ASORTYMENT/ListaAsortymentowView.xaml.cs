/*
 * Shows the assortment list and keeps the grid's column layout as an XML file in the application's
 * settings directory. The constructor restores the layout only when that file already exists. The
 * save button overwrites it at the same path, and both use the LAYOUT file name.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.View.ASORTYMENT
{
    /// <summary>
    /// Interaction logic for ListaAsortymentowView.xaml
    /// </summary>
    public partial class ListaAsortymentowView
    {
        private const string LAYOUT = "dgListaAsortymentow.xml";

        public ListaAsortymentowView(ListaAsortymentowViewModel vm)
        {
            InitializeComponent();
            this.DataContext = vm;
            string sciezkaLayout = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia),
                LAYOUT);
            if (File.Exists(sciezkaLayout))
            {
                this.dgListaAsortymentow.RestoreLayoutFromXml(sciezkaLayout);
            }
        }

        private void bZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            this.dgListaAsortymentow.SaveLayoutToXml(Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT));
        }
    }
}
