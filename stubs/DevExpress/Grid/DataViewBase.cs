// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// The view of a GridControl: which row and column have the focus, scrolling, editing; works on the
    /// DataGrid the grid shows its rows in. A row handle is the row's index in the source.
    /// </summary>
    public abstract partial class DataViewBase : Control
    {
        public static readonly DependencyProperty FocusedRowHandleProperty =
            DependencyProperty.Register(nameof(FocusedRowHandle), typeof(int), typeof(DataViewBase), new FrameworkPropertyMetadata(int.MinValue, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnFocusedRowHandleChanged));

        public static readonly DependencyProperty AllowEditingProperty =
            DependencyProperty.Register(nameof(AllowEditing), typeof(bool), typeof(DataViewBase), new FrameworkPropertyMetadata(true, OnColumnsSettingChanged));

        public static readonly RoutedEvent FocusedRowHandleChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(FocusedRowHandleChanged), RoutingStrategy.Bubble, typeof(FocusedRowHandleChangedEventHandler), typeof(DataViewBase));

        public static readonly RoutedEvent CellValueChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(CellValueChanged), RoutingStrategy.Bubble, typeof(CellValueChangedEventHandler), typeof(DataViewBase));

        public static readonly RoutedEvent RowDoubleClickEvent =
            EventManager.RegisterRoutedEvent(nameof(RowDoubleClick), RoutingStrategy.Bubble, typeof(RowDoubleClickEventHandler), typeof(DataViewBase));

        public static readonly RoutedEvent RowUpdatedEvent =
            EventManager.RegisterRoutedEvent(nameof(RowUpdated), RoutingStrategy.Bubble, typeof(RowEventHandler), typeof(DataViewBase));

        private DataGrid _tabela;
        private bool _synchronizacja;

        /// <summary>The grid this view shows; set when the view is given to GridControl.View.</summary>
        public GridControl DataControl { get; internal set; }

        /// <summary>The grid's DataGrid, once its template is applied.</summary>
        protected DataGrid Tabela
        {
            get { return _tabela; }
        }

        public int FocusedRowHandle
        {
            get { return (int)GetValue(FocusedRowHandleProperty); }
            set { SetValue(FocusedRowHandleProperty, value); }
        }

        public bool AllowEditing
        {
            get { return (bool)GetValue(AllowEditingProperty); }
            set { SetValue(AllowEditingProperty, value); }
        }

        /// <summary>The column of the current cell.</summary>
        public GridColumn FocusedColumn
        {
            get { return DataControl?.CurrentColumn; }
            set
            {
                if (DataControl != null)
                    DataControl.CurrentColumn = value;
            }
        }

        /// <summary>Index of the first row scrolled into sight.</summary>
        public int TopRowIndex
        {
            get
            {
                ScrollViewer przewijanie = Przewijanie();
                return przewijanie != null ? (int)przewijanie.VerticalOffset : 0;
            }
            set
            {
                ScrollViewer przewijanie = Przewijanie();
                if (przewijanie != null)
                    przewijanie.ScrollToVerticalOffset(value);
            }
        }

        public event FocusedRowHandleChangedEventHandler FocusedRowHandleChanged
        {
            add { AddHandler(FocusedRowHandleChangedEvent, value); }
            remove { RemoveHandler(FocusedRowHandleChangedEvent, value); }
        }

        public event CellValueChangedEventHandler CellValueChanged
        {
            add { AddHandler(CellValueChangedEvent, value); }
            remove { RemoveHandler(CellValueChangedEvent, value); }
        }

        public event RowDoubleClickEventHandler RowDoubleClick
        {
            add { AddHandler(RowDoubleClickEvent, value); }
            remove { RemoveHandler(RowDoubleClickEvent, value); }
        }

        public event RowEventHandler RowUpdated
        {
            add { AddHandler(RowUpdatedEvent, value); }
            remove { RemoveHandler(RowUpdatedEvent, value); }
        }

        /// <summary>Ends the editing of the current cell, keeping the value typed.</summary>
        public void CommitEditing()
        {
            // Commits the whole row edit of the DataGrid, not just the current cell. That commit
            // also goes through RowEditEnding, so RowUpdated is raised as well. DevExpress
            // CommitEditing posts only the active cell editor's value.
            _tabela?.CommitEdit(DataGridEditingUnit.Row, true);
        }

        /// <summary>Sizes every column to its content.</summary>
        public void BestFitColumns()
        {
            if (_tabela == null)
                return;
            foreach (DataGridColumn kolumna in _tabela.Columns)
                kolumna.Width = DataGridLength.Auto;
        }

        public void MoveFirstRow()
        {
            if (DataControl != null && DataControl.VisibleRowCount > 0)
                FocusedRowHandle = 0;
        }

        public void MoveLastRow()
        {
            if (DataControl != null && DataControl.VisibleRowCount > 0)
                FocusedRowHandle = DataControl.VisibleRowCount - 1;
        }

        public void MoveNextRow()
        {
            if (DataControl != null && FocusedRowHandle + 1 < DataControl.VisibleRowCount)
                FocusedRowHandle = FocusedRowHandle + 1;
        }

        public void MovePrevRow()
        {
            if (FocusedRowHandle > 0)
                FocusedRowHandle = FocusedRowHandle - 1;
        }

        /// <summary>Columns shown, ordered by VisibleIndex (columns without one keep their order, after the others).</summary>
        public IList<GridColumn> VisibleColumns
        {
            get
            {
                if (DataControl == null)
                    return new List<GridColumn>();
                return DataControl.Columns.Where(c => c.Visible)
                                  .Select((c, i) => new { c, i })
                                  .OrderBy(x => x.c.VisibleIndex < 0 ? int.MaxValue : x.c.VisibleIndex)
                                  .ThenBy(x => x.i)
                                  .Select(x => x.c)
                                  .ToList();
            }
        }

        /// <summary>Which row and column the point (relative to the view's grid) lies over.</summary>
        public TableViewHitInfo CalcHitInfo(Point point)
        {
            IInputElement element = DataControl?.InputHitTest(point);
            return TrafienieElementu(element as DependencyObject);
        }

        public TableViewHitInfo CalcHitInfo(DependencyObject element)
        {
            return TrafienieElementu(element);
        }

        /// <summary>Hooks the view to the DataGrid that shows the grid's rows.</summary>
        internal virtual void PodlaczTabele(DataGrid tabela)
        {
            if (ReferenceEquals(_tabela, tabela))
                return;
            _tabela = tabela;
            _tabela.IsReadOnly = !AllowEditing;
            _tabela.SelectionChanged += (s, e) => UstawWybranyWiersz();
            _tabela.MouseDoubleClick += Tabela_MouseDoubleClick;
            _tabela.RowEditEnding += (s, e) =>
            {
                if (e.EditAction == DataGridEditAction.Commit)
                    Dispatcher.BeginInvoke(new Action(() => RaiseEvent(new RowEventArgs(RowUpdatedEvent, this, DataControl.Wiersze().IndexOf(e.Row.Item), e.Row.Item))));
            };
            _tabela.CellEditEnding += Tabela_CellEditEnding;
        }

        /// <summary>Raises CellValueChanged after a cell got a new value.</summary>
        internal void PoZmianieKomorki(object row, int rowHandle, GridColumn column, object value, object oldValue)
        {
            RaiseEvent(new CellValueChangedEventArgs(CellValueChangedEvent, this, row, rowHandle, column, value, oldValue));
        }

        private void Tabela_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.EditAction != DataGridEditAction.Commit || DataControl == null)
                return;
            GridColumn kolumna = VisibleColumns.ElementAtOrDefault(_tabela.Columns.IndexOf(e.Column));
            if (kolumna == null)
                return;
            object wiersz = e.Row.Item;
            int uchwyt = DataControl.Wiersze().IndexOf(wiersz);
            object stara = DataControl.GetCellValue(uchwyt, kolumna);
            // The value sent to Validate is the TextBox text, so it is always a string. For any
            // editing element that is not a TextBox, such as a check box column, it is null.
            // DevExpress passes the value held by the cell editor instead.
            object nowa = (e.EditingElement as TextBox)?.Text;
            if (!kolumna.Waliduj(wiersz, uchwyt, stara, nowa))
            {
                e.Cancel = true;
                return;
            }
            Dispatcher.BeginInvoke(new Action(() => PoZmianieKomorki(wiersz, uchwyt, kolumna, DataControl.GetCellValue(uchwyt, kolumna), stara)));
        }

        private void Tabela_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            TableViewHitInfo trafienie = TrafienieElementu(e.OriginalSource as DependencyObject);
            if (trafienie.InRow)
                RaiseEvent(new RowDoubleClickEventArgs(RowDoubleClickEvent, this, trafienie));
        }

        private TableViewHitInfo TrafienieElementu(DependencyObject element)
        {
            DataGridRow wiersz = null;
            DataGridCell komorka = null;
            bool naglowek = false;
            bool wTabeli = false;
            for (DependencyObject d = element; d != null; d = d is Visual || d is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetParent(d) : LogicalTreeHelper.GetParent(d))
            {
                if (komorka == null)
                    komorka = d as DataGridCell;
                if (wiersz == null)
                    wiersz = d as DataGridRow;
                naglowek |= d is System.Windows.Controls.Primitives.DataGridColumnHeader;
                if (ReferenceEquals(d, _tabela))
                {
                    wTabeli = true;
                    break;
                }
            }
            int uchwyt = wiersz != null && DataControl != null ? DataControl.Wiersze().IndexOf(wiersz.Item) : int.MinValue;
            GridColumn kolumna = komorka != null && _tabela != null ? VisibleColumns.ElementAtOrDefault(_tabela.Columns.IndexOf(komorka.Column)) : null;
            TableViewHitTest czesc = !wTabeli ? TableViewHitTest.None
                : naglowek ? TableViewHitTest.ColumnHeader
                : komorka != null ? TableViewHitTest.RowCell
                : wiersz != null ? TableViewHitTest.Row
                : TableViewHitTest.DataArea;
            return new TableViewHitInfo(uchwyt, kolumna, czesc);
        }

        private void UstawWybranyWiersz()
        {
            if (_synchronizacja || DataControl == null)
                return;
            _synchronizacja = true;
            try
            {
                SetCurrentValue(FocusedRowHandleProperty, _tabela.SelectedIndex < 0 ? int.MinValue : _tabela.SelectedIndex);
            }
            finally
            {
                _synchronizacja = false;
            }
        }

        private ScrollViewer Przewijanie()
        {
            if (_tabela == null)
                return null;
            DependencyObject element = _tabela;
            while (element != null && !(element is ScrollViewer))
                element = VisualTreeHelper.GetChildrenCount(element) > 0 ? VisualTreeHelper.GetChild(element, 0) : null;
            return element as ScrollViewer;
        }

        private static void OnFocusedRowHandleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DataViewBase widok = (DataViewBase)d;
            int uchwyt = (int)e.NewValue;
            object wiersz = widok.DataControl?.GetRow(uchwyt);
            if (!widok._synchronizacja && widok._tabela != null)
            {
                widok._synchronizacja = true;
                try
                {
                    widok._tabela.SelectedIndex = uchwyt >= 0 ? uchwyt : -1;
                    if (wiersz != null)
                        widok._tabela.ScrollIntoView(wiersz);
                }
                finally
                {
                    widok._synchronizacja = false;
                }
            }
            widok.RaiseEvent(new FocusedRowHandleChangedEventArgs(FocusedRowHandleChangedEvent, widok, uchwyt, wiersz));
        }

        private static void OnColumnsSettingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DataViewBase widok = (DataViewBase)d;
            if (widok._tabela != null)
                widok._tabela.IsReadOnly = !widok.AllowEditing;
            widok.DataControl?.UstawKolumnyTabeli();
        }
    }
}
