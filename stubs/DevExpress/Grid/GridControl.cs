// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Xml.Linq;
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// A data grid: rows from ItemsSource (a DataTable, DataView or any list), columns given or generated from
    /// the source's fields as AutoGenerateColumns says, shown in a WPF DataGrid laid out by its View.
    /// A row handle is the row's index in the source.
    /// </summary>
    [ContentProperty(nameof(Columns))]
    public class GridControl : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(nameof(ItemsSource), typeof(object), typeof(GridControl), new FrameworkPropertyMetadata(null, OnItemsSourceChanged));

        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(GridControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedItemChanged));

        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.Register(nameof(SelectedItems), typeof(IList), typeof(GridControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty CurrentItemProperty =
            DependencyProperty.Register(nameof(CurrentItem), typeof(object), typeof(GridControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnCurrentItemChanged));

        public static readonly DependencyProperty CurrentColumnProperty =
            DependencyProperty.Register(nameof(CurrentColumn), typeof(GridColumn), typeof(GridControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnCurrentColumnChanged));

        public static readonly DependencyProperty ViewProperty =
            DependencyProperty.Register(nameof(View), typeof(TableView), typeof(GridControl), new FrameworkPropertyMetadata(null, OnViewChanged));

        public static readonly DependencyProperty AutoGenerateColumnsProperty =
            DependencyProperty.Register(nameof(AutoGenerateColumns), typeof(AutoGenerateColumnsMode), typeof(GridControl), new FrameworkPropertyMetadata(AutoGenerateColumnsMode.AddNew));

        public static readonly DependencyProperty EnableSmartColumnsGenerationProperty =
            DependencyProperty.Register(nameof(EnableSmartColumnsGeneration), typeof(bool), typeof(GridControl), new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty ClipboardCopyModeProperty =
            DependencyProperty.Register(nameof(ClipboardCopyMode), typeof(ClipboardCopyMode), typeof(GridControl), new FrameworkPropertyMetadata(ClipboardCopyMode.Default, OnTabelaSettingChanged));

        public static readonly DependencyProperty SelectionModeProperty =
            DependencyProperty.Register(nameof(SelectionMode), typeof(MultiSelectMode), typeof(GridControl), new FrameworkPropertyMetadata(MultiSelectMode.None, OnTabelaSettingChanged));

        public static readonly DependencyProperty AutoExpandAllGroupsProperty =
            DependencyProperty.Register(nameof(AutoExpandAllGroups), typeof(bool), typeof(GridControl), new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty DetailDescriptorProperty =
            DependencyProperty.Register(nameof(DetailDescriptor), typeof(DataControlDetailDescriptor), typeof(GridControl), new FrameworkPropertyMetadata(null, OnTabelaSettingChanged));

        public static readonly RoutedEvent SelectedItemChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(SelectedItemChanged), RoutingStrategy.Bubble, typeof(SelectedItemChangedEventHandler), typeof(GridControl));

        public static readonly RoutedEvent CurrentItemChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(CurrentItemChanged), RoutingStrategy.Bubble, typeof(CurrentItemChangedEventHandler), typeof(GridControl));

        public static readonly RoutedEvent CurrentColumnChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(CurrentColumnChanged), RoutingStrategy.Bubble, typeof(CurrentColumnChangedEventHandler), typeof(GridControl));

        public static readonly RoutedEvent ItemsSourceChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(ItemsSourceChanged), RoutingStrategy.Bubble, typeof(ItemsSourceChangedEventHandler), typeof(GridControl));

        public static readonly RoutedEvent AutoGeneratedColumnsEvent =
            EventManager.RegisterRoutedEvent(nameof(AutoGeneratedColumns), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(GridControl));

        public static readonly RoutedEvent EndSortingEvent =
            EventManager.RegisterRoutedEvent(nameof(EndSorting), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(GridControl));

        private DataGrid _tabela;
        private bool _synchronizacja;

        static GridControl()
        {
            FrameworkElementFactory tabela = new FrameworkElementFactory(typeof(DataGrid), "PART_Tabela");
            TemplateProperty.OverrideMetadata(typeof(GridControl), new FrameworkPropertyMetadata(new ControlTemplate(typeof(GridControl)) { VisualTree = tabela }));
        }

        public GridControl()
        {
            Columns.CollectionChanged += (s, e) => UstawKolumnyTabeli();
        }

        public GridColumnCollection Columns { get; } = new GridColumnCollection();

        public object ItemsSource
        {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public IList SelectedItems
        {
            get { return (IList)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        public object CurrentItem
        {
            get { return GetValue(CurrentItemProperty); }
            set { SetValue(CurrentItemProperty, value); }
        }

        public GridColumn CurrentColumn
        {
            get { return (GridColumn)GetValue(CurrentColumnProperty); }
            set { SetValue(CurrentColumnProperty, value); }
        }

        public TableView View
        {
            get { return (TableView)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }

        public AutoGenerateColumnsMode AutoGenerateColumns
        {
            get { return (AutoGenerateColumnsMode)GetValue(AutoGenerateColumnsProperty); }
            set { SetValue(AutoGenerateColumnsProperty, value); }
        }

        public bool EnableSmartColumnsGeneration
        {
            get { return (bool)GetValue(EnableSmartColumnsGenerationProperty); }
            set { SetValue(EnableSmartColumnsGenerationProperty, value); }
        }

        public ClipboardCopyMode ClipboardCopyMode
        {
            get { return (ClipboardCopyMode)GetValue(ClipboardCopyModeProperty); }
            set { SetValue(ClipboardCopyModeProperty, value); }
        }

        public MultiSelectMode SelectionMode
        {
            get { return (MultiSelectMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        public bool AutoExpandAllGroups
        {
            get { return (bool)GetValue(AutoExpandAllGroupsProperty); }
            set { SetValue(AutoExpandAllGroupsProperty, value); }
        }

        public DataControlDetailDescriptor DetailDescriptor
        {
            get { return (DataControlDetailDescriptor)GetValue(DetailDescriptorProperty); }
            set { SetValue(DetailDescriptorProperty, value); }
        }

        public event SelectedItemChangedEventHandler SelectedItemChanged
        {
            add { AddHandler(SelectedItemChangedEvent, value); }
            remove { RemoveHandler(SelectedItemChangedEvent, value); }
        }

        public event CurrentItemChangedEventHandler CurrentItemChanged
        {
            add { AddHandler(CurrentItemChangedEvent, value); }
            remove { RemoveHandler(CurrentItemChangedEvent, value); }
        }

        public event CurrentColumnChangedEventHandler CurrentColumnChanged
        {
            add { AddHandler(CurrentColumnChangedEvent, value); }
            remove { RemoveHandler(CurrentColumnChangedEvent, value); }
        }

        public event ItemsSourceChangedEventHandler ItemsSourceChanged
        {
            add { AddHandler(ItemsSourceChangedEvent, value); }
            remove { RemoveHandler(ItemsSourceChangedEvent, value); }
        }

        public event RoutedEventHandler AutoGeneratedColumns
        {
            add { AddHandler(AutoGeneratedColumnsEvent, value); }
            remove { RemoveHandler(AutoGeneratedColumnsEvent, value); }
        }

        public event RoutedEventHandler EndSorting
        {
            add { AddHandler(EndSortingEvent, value); }
            remove { RemoveHandler(EndSortingEvent, value); }
        }

        /// <summary>Asks for and hands over the values of unbound columns.</summary>
        public event GridColumnDataEventHandler CustomUnboundColumnData;

        /// <summary>The DataGrid that shows the rows, once the template is applied.</summary>
        internal DataGrid Tabela
        {
            get { return _tabela; }
        }

        /// <summary>Number of rows in the source.</summary>
        public int VisibleRowCount
        {
            get { return Wiersze().Count; }
        }

        /// <summary>Rows are shown in the order of the source: a row's visible index is its handle.</summary>
        public int GetRowHandleByVisibleIndex(int visibleIndex)
        {
            return visibleIndex < VisibleRowCount ? visibleIndex : int.MinValue;
        }

        /// <summary>The item of the source at the row handle, or null.</summary>
        public object GetRow(int rowHandle)
        {
            IList wiersze = Wiersze();
            return rowHandle >= 0 && rowHandle < wiersze.Count ? wiersze[rowHandle] : null;
        }

        public int GetRowHandleByListIndex(int listIndex)
        {
            return listIndex;
        }

        public int GetListIndexByRowHandle(int rowHandle)
        {
            return rowHandle;
        }

        /// <summary>The item of the focused row.</summary>
        public object GetFocusedRow()
        {
            return CurrentItem ?? SelectedItem;
        }

        /// <summary>Handles of the selected rows (the focused row when nothing more is selected).</summary>
        public int[] GetSelectedRowHandles()
        {
            IList wiersze = Wiersze();
            IEnumerable wybrane = _tabela != null ? (IEnumerable)_tabela.SelectedItems : (SelectedItem != null ? new[] { SelectedItem } : new object[0]);
            return wybrane.Cast<object>().Select(w => wiersze.IndexOf(w)).Where(i => i >= 0).OrderBy(i => i).ToArray();
        }

        /// <summary>Raw value of the field of the column in the given row (asked from CustomUnboundColumnData for an unbound column).</summary>
        public object GetCellValue(int rowHandle, GridColumn column)
        {
            object wiersz = GetRow(rowHandle);
            if (wiersz == null)
                return null;
            if (column.Niezwiazana)
            {
                GridColumnDataEventArgs argumenty = new GridColumnDataEventArgs(column, rowHandle, true, null);
                CustomUnboundColumnData?.Invoke(this, argumenty);
                return argumenty.Value;
            }
            if (wiersz is DataRowView drv)
                return drv.Row.Table.Columns.Contains(column.FieldName) ? drv[column.FieldName] : null;
            PropertyDescriptor wlasciwosc = TypeDescriptor.GetProperties(wiersz)[column.FieldName];
            return wlasciwosc?.GetValue(wiersz);
        }

        public object GetCellValue(int rowHandle, string fieldName)
        {
            return GetCellValue(rowHandle, Kolumna(fieldName));
        }

        /// <summary>Value of the cell as the column shows it (with the column's display format).</summary>
        public string GetCellDisplayText(int rowHandle, GridColumn column)
        {
            return column.GetDisplayText(GetCellValue(rowHandle, column));
        }

        public string GetCellDisplayText(int rowHandle, string fieldName)
        {
            return GetCellDisplayText(rowHandle, Kolumna(fieldName));
        }

        /// <summary>Writes a value into the field of the column in the given row (hands it to CustomUnboundColumnData for an unbound column).</summary>
        public void SetCellValue(int rowHandle, GridColumn column, object value)
        {
            object wiersz = GetRow(rowHandle);
            if (wiersz == null)
                return;
            object stara = GetCellValue(rowHandle, column);
            if (column.Niezwiazana)
                CustomUnboundColumnData?.Invoke(this, new GridColumnDataEventArgs(column, rowHandle, false, value));
            else if (wiersz is DataRowView drv)
                drv[column.FieldName] = value ?? DBNull.Value;
            else
            {
                PropertyDescriptor wlasciwosc = TypeDescriptor.GetProperties(wiersz)[column.FieldName];
                if (wlasciwosc == null)
                    return;
                wlasciwosc.SetValue(wiersz, value == null ? null : ZmienTyp(value, wlasciwosc.PropertyType));
            }
            _tabela?.Items.Refresh();
            View?.PoZmianieKomorki(wiersz, rowHandle, column, value, stara);
        }

        public void SetCellValue(int rowHandle, string fieldName, object value)
        {
            SetCellValue(rowHandle, Kolumna(fieldName), value);
        }

        /// <summary>Shows the source's rows again.</summary>
        public void RefreshData()
        {
            _tabela?.Items.Refresh();
        }

        /// <summary>Applies a layout saved as XML (column order, visibility, width, header) to the columns.</summary>
        public void RestoreLayoutFromXml(string path)
        {
            DXSerializer.PrzywrocKolumny(this, XDocument.Load(path));
            UstawKolumnyTabeli();
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            DXSerializer.PrzywrocKolumny(this, XDocument.Load(stream));
            UstawKolumnyTabeli();
        }

        /// <summary>Saves the columns' layout (field, order, visibility, width, header) as XML that RestoreLayoutFromXml reads.</summary>
        public void SaveLayoutToXml(string path)
        {
            ZapiszKolumnyZTabeli();
            DXSerializer.ZapiszKolumny(this).Save(path);
        }

        public void SaveLayoutToStream(Stream stream)
        {
            ZapiszKolumnyZTabeli();
            DXSerializer.ZapiszKolumny(this).Save(stream);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _tabela = GetTemplateChild("PART_Tabela") as DataGrid;
            if (_tabela == null)
                return;
            _tabela.AutoGenerateColumns = false;
            _tabela.CanUserAddRows = false;
            _tabela.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(nameof(ItemsSource)) { Source = this, Converter = new ZrodloWierszy() });
            _tabela.SelectedItem = SelectedItem;
            _tabela.SelectionChanged += Tabela_SelectionChanged;
            _tabela.CurrentCellChanged += Tabela_CurrentCellChanged;
            _tabela.Sorting += (s, e) => Dispatcher.BeginInvoke(new Action(() => RaiseEvent(new RoutedEventArgs(EndSortingEvent, this))));
            UstawTabele();
            UstawKolumnyTabeli();
            View?.PodlaczTabele(_tabela);
        }

        private GridColumn Kolumna(string fieldName)
        {
            return Columns[fieldName] ?? new GridColumn { FieldName = fieldName };
        }

        internal IList Wiersze()
        {
            switch (ItemsSource)
            {
                case null:
                    return new object[0];
                case DataTable tabela:
                    return tabela.DefaultView;
                case DataSet zbior when zbior.Tables.Count > 0:
                    return zbior.Tables[0].DefaultView;
                case IListSource zrodlo:
                    return zrodlo.GetList();
                case IList lista:
                    return lista;
                case IEnumerable elementy:
                    return elementy.Cast<object>().ToList();
                default:
                    return new[] { ItemsSource };
            }
        }

        private static object ZmienTyp(object value, Type typ)
        {
            Type docelowy = Nullable.GetUnderlyingType(typ) ?? typ;
            if (docelowy.IsInstanceOfType(value))
                return value;
            if (docelowy.IsEnum)
                return Enum.Parse(docelowy, Convert.ToString(value, CultureInfo.InvariantCulture));
            return Convert.ChangeType(value, docelowy, CultureInfo.CurrentCulture);
        }

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GridControl grid = (GridControl)d;
            grid.GenerujKolumny();
            grid.RaiseEvent(new ItemsSourceChangedEventArgs(ItemsSourceChangedEvent, grid, e.OldValue, e.NewValue));
        }

        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GridControl grid = (GridControl)d;
            if (grid._tabela != null && !grid._synchronizacja)
                grid._tabela.SelectedItem = e.NewValue;
            grid.RaiseEvent(new SelectedItemChangedEventArgs(SelectedItemChangedEvent, grid, e.OldValue, e.NewValue));
        }

        private static void OnCurrentItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GridControl grid = (GridControl)d;
            if (grid._tabela != null && !grid._synchronizacja)
                grid._tabela.CurrentItem = e.NewValue;
            grid.RaiseEvent(new CurrentItemChangedEventArgs(CurrentItemChangedEvent, grid, e.OldValue, e.NewValue));
        }

        private static void OnCurrentColumnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GridControl grid = (GridControl)d;
            grid.RaiseEvent(new CurrentColumnChangedEventArgs(CurrentColumnChangedEvent, grid, (GridColumn)e.OldValue, (GridColumn)e.NewValue));
        }

        private static void OnViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GridControl grid = (GridControl)d;
            if (e.NewValue is TableView widok)
            {
                widok.DataControl = grid;
                if (grid._tabela != null)
                    widok.PodlaczTabele(grid._tabela);
            }
        }

        private static void OnTabelaSettingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((GridControl)d).UstawTabele();
        }

        private void Tabela_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ReferenceEquals(e.OriginalSource, _tabela))
                return;
            _synchronizacja = true;
            try
            {
                SetCurrentValue(SelectedItemProperty, _tabela.SelectedItem);
                if (SelectedItems != null && !SelectedItems.IsReadOnly && !SelectedItems.IsFixedSize)
                {
                    SelectedItems.Clear();
                    foreach (object element in _tabela.SelectedItems)
                        SelectedItems.Add(element);
                }
            }
            finally
            {
                _synchronizacja = false;
            }
        }

        private void Tabela_CurrentCellChanged(object sender, EventArgs e)
        {
            _synchronizacja = true;
            try
            {
                SetCurrentValue(CurrentItemProperty, _tabela.CurrentItem);
                SetCurrentValue(CurrentColumnProperty, _tabela.CurrentColumn?.GetValue(KolumnaSiatkiProperty) as GridColumn);
            }
            finally
            {
                _synchronizacja = false;
            }
        }

        /// <summary>The GridColumn a DataGrid column shows.</summary>
        private static readonly DependencyProperty KolumnaSiatkiProperty =
            DependencyProperty.RegisterAttached("KolumnaSiatki", typeof(GridColumn), typeof(GridControl));

        private void UstawTabele()
        {
            if (_tabela == null)
                return;
            _tabela.SelectionUnit = SelectionMode == MultiSelectMode.Cell ? DataGridSelectionUnit.CellOrRowHeader : DataGridSelectionUnit.FullRow;
            _tabela.SelectionMode = SelectionMode == MultiSelectMode.None ? DataGridSelectionMode.Single : DataGridSelectionMode.Extended;
            _tabela.ClipboardCopyMode = ClipboardCopyMode == ClipboardCopyMode.None ? DataGridClipboardCopyMode.None
                : ClipboardCopyMode == ClipboardCopyMode.ExcludeHeader ? DataGridClipboardCopyMode.ExcludeHeader : DataGridClipboardCopyMode.IncludeHeader;
            if (DetailDescriptor?.DataControl != null)
            {
                FrameworkElementFactory szczegoly = new FrameworkElementFactory(typeof(GridControl));
                szczegoly.SetValue(AutoGenerateColumnsProperty, DetailDescriptor.DataControl.AutoGenerateColumns);
                if (DetailDescriptor.ItemsSourceBinding != null)
                    szczegoly.SetBinding(ItemsSourceProperty, DetailDescriptor.ItemsSourceBinding);
                _tabela.RowDetailsTemplate = new DataTemplate { VisualTree = szczegoly };
            }
        }

        /// <summary>Keeps the widths and order the user gave the DataGrid's columns.</summary>
        private void ZapiszKolumnyZTabeli()
        {
            if (_tabela == null)
                return;
            foreach (DataGridColumn kolumnaTabeli in _tabela.Columns)
            {
                if (kolumnaTabeli.GetValue(KolumnaSiatkiProperty) is GridColumn kolumna)
                {
                    kolumna.VisibleIndex = kolumnaTabeli.DisplayIndex;
                    kolumna.Width = kolumnaTabeli.ActualWidth;
                }
            }
        }

        /// <summary>Builds the DataGrid's columns from the visible columns.</summary>
        internal void UstawKolumnyTabeli()
        {
            if (_tabela == null)
                return;
            _tabela.Columns.Clear();
            bool tylkoOdczyt = View != null && !View.AllowEditing;
            foreach (GridColumn kolumna in View != null ? View.VisibleColumns : Columns.Where(c => c.Visible).ToList())
            {
                Binding wiazanie = kolumna.Niezwiazana
                    ? new Binding { Converter = new WartoscNiezwiazana(this, kolumna) }
                    : new Binding(kolumna.FieldName) { Mode = kolumna.ReadOnly || tylkoOdczyt ? BindingMode.OneWay : BindingMode.TwoWay };
                DataGridColumn kolumnaTabeli;
                if (kolumna.CellTemplate != null)
                    kolumnaTabeli = new DataGridTemplateColumn { CellTemplate = kolumna.CellTemplate };
                else
                    kolumnaTabeli = new DataGridTextColumn { Binding = wiazanie };
                kolumnaTabeli.Header = kolumna.Header ?? kolumna.FieldName;
                kolumnaTabeli.HeaderTemplate = kolumna.HeaderTemplate;
                kolumnaTabeli.IsReadOnly = kolumna.ReadOnly || tylkoOdczyt || kolumna.AllowEditing == Utils.DefaultBoolean.False || kolumna.Niezwiazana;
                kolumnaTabeli.CanUserResize = kolumna.AllowResizing != Utils.DefaultBoolean.False && !kolumna.FixedWidth;
                kolumnaTabeli.CanUserSort = kolumna.AllowSorting != Utils.DefaultBoolean.False;
                kolumnaTabeli.SortMemberPath = kolumna.FieldName;
                kolumnaTabeli.MinWidth = kolumna.MinWidth;
                if (!double.IsNaN(kolumna.Width) && kolumna.Width > 0)
                    kolumnaTabeli.Width = kolumna.Width;
                kolumnaTabeli.SetValue(KolumnaSiatkiProperty, kolumna);
                _tabela.Columns.Add(kolumnaTabeli);
            }
        }

        private void GenerujKolumny()
        {
            if (AutoGenerateColumns == AutoGenerateColumnsMode.None)
                return;
            if (AutoGenerateColumns == AutoGenerateColumnsMode.RemoveOld)
                Columns.Clear();
            if (AutoGenerateColumns == AutoGenerateColumnsMode.KeepOld && Columns.Count > 0)
                return;

            PropertyDescriptorCollection pola = PobierzPola();
            if (pola == null)
                return;
            foreach (PropertyDescriptor pole in pola)
            {
                if (Columns[pole.Name] != null)
                    continue;
                Columns.Add(new GridColumn { FieldName = pole.Name, Header = pole.DisplayName, FieldType = pole.PropertyType });
            }
            RaiseEvent(new RoutedEventArgs(AutoGeneratedColumnsEvent, this));
        }

        private PropertyDescriptorCollection PobierzPola()
        {
            IList wiersze = Wiersze();
            if (wiersze is ITypedList typowana)
                return typowana.GetItemProperties(null);
            if (wiersze.Count > 0)
                return TypeDescriptor.GetProperties(wiersze[0]);
            Type typElementu = wiersze.GetType().GetInterfaces()
                                      .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>))
                                      .Select(i => i.GetGenericArguments()[0])
                                      .FirstOrDefault();
            return typElementu != null ? TypeDescriptor.GetProperties(typElementu) : null;
        }

        /// <summary>Gives the DataGrid the rows as a list (a DataTable as its DataView).</summary>
        private sealed class ZrodloWierszy : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                switch (value)
                {
                    case DataTable tabela:
                        return tabela.DefaultView;
                    case DataSet zbior when zbior.Tables.Count > 0:
                        return zbior.Tables[0].DefaultView;
                    case IListSource zrodlo:
                        return zrodlo.GetList();
                    default:
                        return value as IEnumerable;
                }
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return Binding.DoNothing;
            }
        }

        /// <summary>Value of an unbound column in a row, asked from the grid's CustomUnboundColumnData.</summary>
        private sealed class WartoscNiezwiazana : IValueConverter
        {
            private readonly GridControl _grid;
            private readonly GridColumn _kolumna;

            public WartoscNiezwiazana(GridControl grid, GridColumn kolumna)
            {
                _grid = grid;
                _kolumna = kolumna;
            }

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return _grid.GetCellValue(_grid.Wiersze().IndexOf(value), _kolumna);
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return Binding.DoNothing;
            }
        }
    }
}
