/*
 * Code-behind for the grid of current TBA lists: it binds the view model and keeps the grid's
 * column layout in an XML file in the application's main folder, restored on construction and
 * saved by a button.
 */
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.PRZEWOZNIK.TBA.VIEWMODEL;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.TBA.VIEW
{
    /// <summary>
    /// Logika interakcji dla klasy ListyAktualneTbaView.xaml
    /// </summary>
    public partial class ListyAktualneTbaView : UserControl
    {
        /// <summary>
        /// Single file name shared by the restore and save steps, so both always use the same path.
        /// </summary>
        private const string LAYOUT = "dgTbaListyAktualne.xml";
        #region Konstruktor

        public ListyAktualneTbaView(ListyAktualneTbaViewModel vm)
        {
            InitializeComponent();
            this.DataContext = vm;

            var path = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny), LAYOUT);
            // The layout is restored only when a saved file exists, so until the button is first
            // used the grid keeps its XAML layout.
            if (File.Exists(path))
            {
                this.dgTbaListyAktualne.RestoreLayoutFromXml(path);
            }
        }
        #endregion

        #region Metody event handlers
        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            // Overwrites the layout file with the grid's current columns; it is read back the next
            // time this view is constructed.
            this.dgTbaListyAktualne.SaveLayoutToXml(Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny), LAYOUT));
        }
        #endregion

    }
}
