/*
 * Passes the given view model to the view as its data context and keeps the dgDokumentySubiektGT
 * grid layout in an XML file in the settings directory, restoring it on construction and writing
 * it when the save button is clicked.
 */
using System.IO;
using System.Windows;
using DorvaTor.Model.COMON;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public partial class PodobneDokumentyView
    {
        /// <summary>
        /// The constructor and the click handler both build their path from this name, so the
        /// layout that gets saved is the one restored next time.
        /// </summary>
        private string LAYOUT = "dgDokumentySubiektGT_podobneDokumenty.xml";
        public PodobneDokumentyView(PodobneDokumentyViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;

            var fileName = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);
            // If no layout has been saved yet, the grid keeps the layout defined in XAML.
            if (File.Exists(fileName))
            {
                dgDokumentySubiektGT.RestoreLayoutFromXml(fileName);
            }
        }

        private void bZapiszLayout__Click(object sender, RoutedEventArgs e)
        {
            var fileName = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);
            dgDokumentySubiektGT.SaveLayoutToXml(fileName);
        }
    }
}
