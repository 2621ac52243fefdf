/*
 * Static helpers shared by views that host DevExpress GridControls. They copy a cell's display
 * text and keep a grid layout either in an XML file under the application's main folder or as a
 * setting in IBazaUstawien; when no setting is stored, restoring falls back to the file. Other
 * helpers switch the editor show mode for boolean columns, set the Zaznaczony field on visible
 * rows, number rows, change the font size, best-fit columns, export to XLSX and hide the column
 * chooser from users without a permission. Each method acts only on the grid or view passed in.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.USTAWIENIA;
using DorvaTor.Utils;

namespace DorvaTor.View.COMMON.HELPERS
{
    public class GridControllHelpers
    {
        /// <summary>
        /// Copies the display text of the clicked cell. A click outside a row cell, such as on a
        /// header or the empty data area, copies nothing. The view must be a TableView, otherwise the
        /// cast throws.
        /// </summary>
        public static void KopiujWartscKomorki(GridControl gc, MouseButtonEventArgs e)
        {
            var gridHitInfo = ((TableView) gc.View).CalcHitInfo(e.OriginalSource as DependencyObject);

            if (gridHitInfo.InRowCell)
            {
                Schowek.Zapisz(gc.GetCellDisplayText(gridHitInfo.RowHandle, gridHitInfo.Column));
            }
        }

        public static void SaveLayout(GridControl grid, string layoutFileName)
        {
            // Writes the layout as XML to layoutFileName inside the application's main folder, the
            // same path that RestoreLayout reads.
            grid.SaveLayoutToXml(System.IO.Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny),
                layoutFileName));
        }

        public static void SaveLayout(GridControl grid, string layoutFileName, RodzajUstawienia rodzaj,
            IBazaUstawien bazaUstawien, IWindowService windowService, IMessageBoxService messageService,
            List<DaneUzytkownika> aktywniUzytkownicy)
        {
            // When this edition does not allow saving layouts to the database, the user gets an
            // info message and nothing is serialized.
            if (AdminPrefs.Instance.FunkcjeWWersjach.ZapisLayoutuDoBazy == false)
            {
                Model.LICENCJA.BrakWWersji.Info(messageService);
                return;
            }

            //pobierz i zapirsz layout
            var strumienPamieci = new MemoryStream();
            grid.SaveLayoutToStream(strumienPamieci);
            // SaveLayoutToStream leaves the position at the end; rewinding lets ReadToEnd return
            // the whole layout instead of an empty string.
            strumienPamieci.Seek(0, SeekOrigin.Begin);
            var strumienPamieciReader = new StreamReader(strumienPamieci);
            var ustawienie = strumienPamieciReader.ReadToEnd();
            strumienPamieciReader.Close();
            strumienPamieci.Close();

            // The layout text is only handed to a settings editing window as a new Ustawienie of
            // the given kind; this method writes nothing to bazaUstawien itself.
            var edycjaUstawieniaViewModel = new EdycjaUstawieniaViewModel(
                new Ustawienie {Wartosc = ustawienie, Rodzaj = rodzaj}, bazaUstawien, aktywniUzytkownicy);

            edycjaUstawieniaViewModel.CzyTylkoPodgladStanowiska = false;
            edycjaUstawieniaViewModel.CzyTylkoPodlagUzytkownika = false;

            windowService.ShowWindow(edycjaUstawieniaViewModel, "Edycja ustawienia");
        }

        public static void RestoreLayout(GridControl grid, string layoutFileName)
        {
            string pathLayout =
                System.IO.Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny), layoutFileName);
            // A missing file leaves the grid's current layout untouched.
            if (System.IO.File.Exists(pathLayout))
                grid.RestoreLayoutFromXml(pathLayout);
        }

        public static void RestoreLayout(GridControl grid, string layoutFileName, RodzajUstawienia rodzaj,
            IBazaUstawien bazaUstawien)
        {
            // The stored layout is looked up by profile, logged-in user, workstation and setting
            // kind.
            var layoutZBazy = bazaUstawien.PobierzUstawienie(
                AdminPrefs.Instance.GetIdProfilu(),
                AdminPrefs.Instance.GetIdZalogowanego(),
                AdminPrefs.Instance.GetStanowiskoDoUstawien(),
                rodzaj);

            if (layoutZBazy != null)
            {
                var strumienPamieci = new MemoryStream();
                var sw = new StreamWriter(strumienPamieci);
                sw.Write(layoutZBazy.Wartosc);
                // Flush pushes the buffered text into the stream before rewinding; without it the
                // grid would read an empty or partial layout.
                sw.Flush();
                strumienPamieci.Seek(0, SeekOrigin.Begin);
                grid.RestoreLayoutFromStream(strumienPamieci);
                sw.Close();
            }
            else
            {
                // With no stored setting, the local XML file is used, as in the file-only
                // overload.
                string pathLayout =
                    System.IO.Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny), layoutFileName);
                if (System.IO.File.Exists(pathLayout))
                    grid.RestoreLayoutFromXml(pathLayout);
            }
        }

        public static void ZaznaczalnyCheckbox(TableView gridTableView, CurrentColumnChangedEventArgs e)
        {
            // Boolean columns open their editor on the first mouse down, so one click toggles the
            // checkbox. Other columns, and a null argument or null column, need a click on the
            // already focused cell.
            if (e?.NewColumn != null && e.NewColumn.FieldType == typeof(bool))
            {
                gridTableView.EditorShowMode = EditorShowMode.MouseDown;
            }
            else
            {
                gridTableView.EditorShowMode = EditorShowMode.MouseDownFocused;
            }
        }

        public static void ZaznaczWidoczne(GridControl gc, bool czyZaznaczoneWszystkie)
        {
            // Only rows counted by VisibleRowCount change, so rows hidden by a filter or inside
            // collapsed groups keep their Zaznaczony value.
            for (int i = 0; i < gc.VisibleRowCount; i++)
            {
                int rowHandle = gc.GetRowHandleByVisibleIndex(i);
                gc.SetCellValue(rowHandle, "Zaznaczony", czyZaznaczoneWszystkie);
            }
        }

        /// <summary>
        /// Field name of the grids' ordinal-number column.
        /// </summary>
        public const string NAZWA_KOLUMNY_LP = "GridRowNo";

        /// <summary>
        /// Fills the ordinal-number column (GridRowNo, or Lp as the views' unbound columns name it) with
        /// a 1-based number taken from the row handle; for example, handle 0 shows 1.
        /// </summary>
        public static void OdswiezLiczbePorzadkowa(GridControl dgPodpaczki, GridColumnDataEventArgs e)
        {
            if (e.Column.FieldName == NAZWA_KOLUMNY_LP || e.Column.FieldName == "Lp")
            {
                // The number comes from the row handle, not from the source list index.
                int rowHandle = dgPodpaczki.GetRowHandleByListIndex(e.ListSourceRowIndex);
                e.Value = rowHandle + 1;
            }
        }

        public static void ZmienWielkoscLiter(GridControl gc, int delta)
        {
            double grupaWielkosc = (double) gc.GetValue(Control.FontSizeProperty);
            // Any positive delta grows the font by one point, and zero or a negative delta shrinks
            // it by one, whatever the delta's size.
            if (delta > 0)
                grupaWielkosc = grupaWielkosc + 1;
            else
                grupaWielkosc = grupaWielkosc - 1;
            // A result of 0 or less becomes 1; for example, size 1 shrunk gives 0, which is stored
            // as 1. Sizes between 0 and 1 are kept.
            if (grupaWielkosc > 0)
                gc.SetValue(Control.FontSizeProperty, grupaWielkosc);
            else
                gc.SetValue(Control.FontSizeProperty, (double) 1);
        }

        public static void BestFit(GridControl dgMapowaniaSlownikaNaMetode)
        {
            ((TableView)dgMapowaniaSlownikaNaMetode.View).BestFitColumns();
        }

        /// <summary>
        /// Zapisuje wiersze widoku do pliku XLSX wskazanego w oknie zapisu; anulowanie niczego nie zapisuje.
        /// </summary>
        public static void ExportToXlsx(TableView widok)
        {
            // The file name proposed in the save dialog.
            var okno = new OknoZapisuPliku { FileName = "eksport.xlsx" };
            if (okno.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                widok.ExportToXlsx(okno.FileName);
            }
        }

        /// <summary>
        /// Jak ExportToXlsx, ale tylko zaznaczone wiersze.
        /// </summary>
        public static void ExportZaznaczonychToXlsx(TableView widok)
        {
            // The previous value is restored in finally, so even a failed export leaves the view's
            // selected-rows-only setting as it was.
            var tylkoZaznaczone = widok.PrintSelectedRowsOnly;
            widok.PrintSelectedRowsOnly = true;
            try
            {
                ExportToXlsx(widok);
            }
            finally
            {
                widok.PrintSelectedRowsOnly = tylkoZaznaczone;
            }
        }

        public static void SprawdzUkryjColumnChooser(GridMenuEventArgs e, FunkcjaAplikacji funkcja)
        {
            // Only the column header menu is changed; all other menus keep their items.
            if (e.MenuType == GridMenuType.Column)
            {
                if (KontrolaUprawnieniaUzytkownika.Sprawdz(funkcja) == false)
                {
                    // Users without the permission for funkcja lose the Column Chooser item from
                    // this menu.
                    e.Customizations.Add(new RemoveBarItemAndLinkAction
                    {
                        ItemName = DefaultColumnMenuItemNames.ColumnChooser,
                    });
                }
            }
        }
    }
}
