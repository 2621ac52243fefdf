using System;
using System.Windows;
using System.Windows.Controls;
using System.IO;

using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Model.COMON;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.ZLECENIA.VIEWMODEL;

namespace DorvaTor.View.ZLECENIA.VIEW
{
	/// <summary>
	/// Interaction logic for ZleceniaView.xaml
	/// </summary>
	public partial class ZleceniaView : UserControl
	{
        #region CONST
        private const String LAYOUT = "dgZlecenia.xml";
        #endregion

        #region PRIVATE VARIABLE

        private ZleceniaViewModel _vm;

        #endregion

        public ZleceniaView(DorvaTor.Model.HISTORIA.Historia historia, FiltryAplikacji filtry, KonfiguracjaMetod konfiguracjaMetoda, ModelSTD.POWIADOMIENIA.IPowiadomieniaService powiadomienia)
        {
            this.InitializeComponent();

            this._vm = new ZleceniaViewModel(historia, filtry, konfiguracjaMetoda, powiadomienia);

            this.DataContext = _vm;

            // The layout file is per user and uses the same path as bZapiszLayout_OnClick. This
            // must run after InitializeComponent, because dgZlecenia exists only from then on.
            String layoutKatalog = Path.Combine(DorvaTor.Model.COMON.Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), ZleceniaView.LAYOUT);

            // On first run there is no file, so the grid keeps the columns defined in XAML.
            if (File.Exists(layoutKatalog))
                dgZlecenia.RestoreLayoutFromXml(layoutKatalog);
        }

        #region PUBLIC PROPERTIES

        /// <summary>
        /// The header checkbox in the Zaznaczony column writes this through a TwoWay binding.
        /// zaznaczoneWszystkie_Checked reads it and dgZlecenia_EndSorting clears it.
        /// </summary>
        public Boolean CzyZaznaczoneWszystkie { get; set; }

        #endregion

        #region GRID EVENTS
        /// <summary>
        /// Obsługa przycisku ustawień układu okna
        /// </summary>
        /// <param name="sender">Wywoływane zdarzenie</param>
        /// <param name="e">Argumenty przycisku</param>
        private void bZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            dgZlecenia.SaveLayoutToXml(Path.Combine(DorvaTor.Model.COMON.Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT));
        }

        /// <summary>
        /// Obsługa zdarzenia zaznaczenia/odznaczenia wszystkich rekordów na gridzie
        /// </summary>
        /// <param name="sender">Zdarzenie</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void zaznaczoneWszystkie_Checked(object sender, DevExpress.Xpf.Editors.EditValueChangedEventArgs e)
        {
            // Only visible rows are changed, so rows hidden by a filter keep their previous mark.
            // SetCellValue takes row handles, so each visible index is converted first.
            for (int i = 0; i < dgZlecenia.VisibleRowCount; i++)
            {
                int h = dgZlecenia.GetRowHandleByVisibleIndex(i);
                // The field name must match the FieldName of the checkbox column in
                // ZleceniaView.xaml.
                dgZlecenia.SetCellValue(h, "Zaznaczony", CzyZaznaczoneWszystkie);
            }
        }
        /// <summary>
        /// Zarządza zachowaniem przycisku w nagłówku - po sortowaniu, checkbox zaznaczenia wszystkich powinien być odznaczony
        /// </summary>
        /// <param name="sender">Zdarzenie</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void dgZlecenia_EndSorting(object sender, RoutedEventArgs e)
        {
            // After sorting, every order in the collection is unmarked, including rows hidden by a
            // filter, not only the visible ones.
            CzyZaznaczoneWszystkie = false;

            foreach (Zlecenie zlecenie in _vm.Zlecenia)
            {
                zlecenie.Zaznaczony = false;
            }
        }
        /// <summary>
        /// Zarządza (de)aktywacją checkboxów w wierszach
        /// </summary>
        /// <param name="sender">Zdarzenie</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void DgZlecenia_OnCurrentColumnChanged(object sender, DevExpress.Xpf.Grid.CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgZleceniaTableView, e);
        }
        #endregion
    }
}
