/*
 * Hosts the contractor list grid, binds it to the given view model, and keeps the grid's
 * DevExpress layout as an XML file in the application's settings directory.
 */
using DorvaTor.Model.COMON;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using DevExpress.Xpf.Grid;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.View.KONTRAHENCI
{
    /// <summary>
    /// Interaction logic for ListaKontrahentowView.xaml
    /// </summary>
    public partial class ListaKontrahentowView : UserControl
    {
        #region - - - - - - Konstruktory - - - - - -

        private const string LAYOUT = "dgListaKontrahentow.xml";

        public ListaKontrahentowView(ListaKontrahentowViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
            // The saved layout is restored only when the file exists, so the first start uses the
            // layout from XAML; the button handler below writes to the same path, replacing the
            // previous layout.
            var sciezka = System.IO.Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);
            if (File.Exists(sciezka))
                dgListaKontrahentow.RestoreLayoutFromXml(sciezka);
        }

        private void bZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            dgListaKontrahentow.SaveLayoutToXml(System.IO.Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT));
        }
        #endregion - - - - - - Konstruktory - - - - - -
    }
}
