// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The table layout of a GridControl: rows under column headers; its settings apply to the DataGrid that shows them; RowCellMenuCustomizations make the rows' context menu.</summary>
    public class TableView : DataViewBase
    {
        /// <summary>
        /// This and every other property here registered without a change callback is only stored,
        /// so no group panel, summary, filter row or search panel appears; in DevExpress these
        /// settings change what the view shows.
        /// </summary>
        public static readonly DependencyProperty ShowGroupPanelProperty =
            DependencyProperty.Register(nameof(ShowGroupPanel), typeof(bool), typeof(TableView), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None));

        public bool ShowGroupPanel
        {
            get { return (bool)GetValue(ShowGroupPanelProperty); }
            set { SetValue(ShowGroupPanelProperty, value); }
        }

        public static readonly DependencyProperty ShowFixedTotalSummaryProperty =
            DependencyProperty.Register(nameof(ShowFixedTotalSummary), typeof(bool), typeof(TableView), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None));

        public bool ShowFixedTotalSummary
        {
            get { return (bool)GetValue(ShowFixedTotalSummaryProperty); }
            set { SetValue(ShowFixedTotalSummaryProperty, value); }
        }

        public static readonly DependencyProperty IsColumnMenuEnabledProperty =
            DependencyProperty.Register(nameof(IsColumnMenuEnabled), typeof(bool), typeof(TableView), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None));

        public bool IsColumnMenuEnabled
        {
            get { return (bool)GetValue(IsColumnMenuEnabledProperty); }
            set { SetValue(IsColumnMenuEnabledProperty, value); }
        }

        public static readonly DependencyProperty ShowSearchPanelFindButtonProperty =
            DependencyProperty.Register(nameof(ShowSearchPanelFindButton), typeof(bool), typeof(TableView), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None));

        public bool ShowSearchPanelFindButton
        {
            get { return (bool)GetValue(ShowSearchPanelFindButtonProperty); }
            set { SetValue(ShowSearchPanelFindButtonProperty, value); }
        }

        public static readonly DependencyProperty ShowSearchPanelCloseButtonProperty =
            DependencyProperty.Register(nameof(ShowSearchPanelCloseButton), typeof(bool), typeof(TableView), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None));

        public bool ShowSearchPanelCloseButton
        {
            get { return (bool)GetValue(ShowSearchPanelCloseButtonProperty); }
            set { SetValue(ShowSearchPanelCloseButtonProperty, value); }
        }

        public static readonly DependencyProperty ShowTotalSummaryProperty =
            DependencyProperty.Register(nameof(ShowTotalSummary), typeof(bool), typeof(TableView), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None));

        public bool ShowTotalSummary
        {
            get { return (bool)GetValue(ShowTotalSummaryProperty); }
            set { SetValue(ShowTotalSummaryProperty, value); }
        }

        public static readonly DependencyProperty ShowAutoFilterRowProperty =
            DependencyProperty.Register(nameof(ShowAutoFilterRow), typeof(bool), typeof(TableView), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None));

        public bool ShowAutoFilterRow
        {
            get { return (bool)GetValue(ShowAutoFilterRowProperty); }
            set { SetValue(ShowAutoFilterRowProperty, value); }
        }

        public static readonly DependencyProperty ShowGroupedColumnsProperty =
            DependencyProperty.Register(nameof(ShowGroupedColumns), typeof(bool), typeof(TableView), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None));

        public bool ShowGroupedColumns
        {
            get { return (bool)GetValue(ShowGroupedColumnsProperty); }
            set { SetValue(ShowGroupedColumnsProperty, value); }
        }

        public static readonly DependencyProperty BestFitColumnsByHeaderProperty =
            DependencyProperty.Register(nameof(BestFitColumnsByHeader), typeof(bool), typeof(TableView), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None));

        public bool BestFitColumnsByHeader
        {
            get { return (bool)GetValue(BestFitColumnsByHeaderProperty); }
            set { SetValue(BestFitColumnsByHeaderProperty, value); }
        }

        public static readonly DependencyProperty AllowFilterEditorProperty =
            DependencyProperty.Register(nameof(AllowFilterEditor), typeof(bool), typeof(TableView), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None));

        public bool AllowFilterEditor
        {
            get { return (bool)GetValue(AllowFilterEditorProperty); }
            set { SetValue(AllowFilterEditorProperty, value); }
        }

        public static readonly DependencyProperty AllowMoveColumnToDropAreaProperty =
            DependencyProperty.Register(nameof(AllowMoveColumnToDropArea), typeof(bool), typeof(TableView), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None));

        public bool AllowMoveColumnToDropArea
        {
            get { return (bool)GetValue(AllowMoveColumnToDropAreaProperty); }
            set { SetValue(AllowMoveColumnToDropAreaProperty, value); }
        }

        public static readonly DependencyProperty FadeSelectionOnLostFocusProperty =
            DependencyProperty.Register(nameof(FadeSelectionOnLostFocus), typeof(bool), typeof(TableView), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None));

        public bool FadeSelectionOnLostFocus
        {
            get { return (bool)GetValue(FadeSelectionOnLostFocusProperty); }
            set { SetValue(FadeSelectionOnLostFocusProperty, value); }
        }

        public static readonly DependencyProperty AutoWidthProperty =
            DependencyProperty.Register(nameof(AutoWidth), typeof(bool), typeof(TableView), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None, OnTabelaSettingChanged));

        public bool AutoWidth
        {
            get { return (bool)GetValue(AutoWidthProperty); }
            set { SetValue(AutoWidthProperty, value); }
        }

        public static readonly DependencyProperty ShowIndicatorProperty =
            DependencyProperty.Register(nameof(ShowIndicator), typeof(bool), typeof(TableView), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None, OnTabelaSettingChanged));

        public bool ShowIndicator
        {
            get { return (bool)GetValue(ShowIndicatorProperty); }
            set { SetValue(ShowIndicatorProperty, value); }
        }

        public static readonly DependencyProperty AllowMovingProperty =
            DependencyProperty.Register(nameof(AllowMoving), typeof(bool), typeof(TableView), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None, OnTabelaSettingChanged));

        public bool AllowMoving
        {
            get { return (bool)GetValue(AllowMovingProperty); }
            set { SetValue(AllowMovingProperty, value); }
        }

        public static readonly DependencyProperty AllowResizingProperty =
            DependencyProperty.Register(nameof(AllowResizing), typeof(bool), typeof(TableView), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None, OnTabelaSettingChanged));

        public bool AllowResizing
        {
            get { return (bool)GetValue(AllowResizingProperty); }
            set { SetValue(AllowResizingProperty, value); }
        }

        public static readonly DependencyProperty AllowSortingProperty =
            DependencyProperty.Register(nameof(AllowSorting), typeof(bool), typeof(TableView), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None, OnTabelaSettingChanged));

        public bool AllowSorting
        {
            get { return (bool)GetValue(AllowSortingProperty); }
            set { SetValue(AllowSortingProperty, value); }
        }

        public static readonly DependencyProperty IndicatorWidthProperty =
            DependencyProperty.Register(nameof(IndicatorWidth), typeof(double), typeof(TableView), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.None, OnTabelaSettingChanged));

        public double IndicatorWidth
        {
            get { return (double)GetValue(IndicatorWidthProperty); }
            set { SetValue(IndicatorWidthProperty, value); }
        }

        public static readonly DependencyProperty ShowSearchPanelModeProperty =
            DependencyProperty.Register(nameof(ShowSearchPanelMode), typeof(ShowSearchPanelMode), typeof(TableView), new FrameworkPropertyMetadata(ShowSearchPanelMode.Default, FrameworkPropertyMetadataOptions.None));

        public ShowSearchPanelMode ShowSearchPanelMode
        {
            get { return (ShowSearchPanelMode)GetValue(ShowSearchPanelModeProperty); }
            set { SetValue(ShowSearchPanelModeProperty, value); }
        }

        public static readonly DependencyProperty NavigationStyleProperty =
            DependencyProperty.Register(nameof(NavigationStyle), typeof(GridViewNavigationStyle), typeof(TableView), new FrameworkPropertyMetadata(GridViewNavigationStyle.Cell, FrameworkPropertyMetadataOptions.None, OnTabelaSettingChanged));

        public GridViewNavigationStyle NavigationStyle
        {
            get { return (GridViewNavigationStyle)GetValue(NavigationStyleProperty); }
            set { SetValue(NavigationStyleProperty, value); }
        }

        public static readonly DependencyProperty NewItemRowPositionProperty =
            DependencyProperty.Register(nameof(NewItemRowPosition), typeof(NewItemRowPosition), typeof(TableView), new FrameworkPropertyMetadata(NewItemRowPosition.None, FrameworkPropertyMetadataOptions.None, OnTabelaSettingChanged));

        public NewItemRowPosition NewItemRowPosition
        {
            get { return (NewItemRowPosition)GetValue(NewItemRowPositionProperty); }
            set { SetValue(NewItemRowPositionProperty, value); }
        }

        public static readonly DependencyProperty EditorShowModeProperty =
            DependencyProperty.Register(nameof(EditorShowMode), typeof(EditorShowMode), typeof(TableView), new FrameworkPropertyMetadata(EditorShowMode.Default, FrameworkPropertyMetadataOptions.None));

        public EditorShowMode EditorShowMode
        {
            get { return (EditorShowMode)GetValue(EditorShowModeProperty); }
            set { SetValue(EditorShowModeProperty, value); }
        }

        public static readonly RoutedEvent BeforeLayoutRefreshEvent =
            EventManager.RegisterRoutedEvent(nameof(BeforeLayoutRefresh), RoutingStrategy.Bubble, typeof(CancelRoutedEventHandler), typeof(TableView));

        public event CancelRoutedEventHandler BeforeLayoutRefresh
        {
            add { AddHandler(BeforeLayoutRefreshEvent, value); }
            remove { RemoveHandler(BeforeLayoutRefreshEvent, value); }
        }

        public static readonly RoutedEvent ShowGridMenuEvent =
            EventManager.RegisterRoutedEvent(nameof(ShowGridMenu), RoutingStrategy.Bubble, typeof(GridMenuEventHandler), typeof(TableView));

        public event GridMenuEventHandler ShowGridMenu
        {
            add { AddHandler(ShowGridMenuEvent, value); }
            remove { RemoveHandler(ShowGridMenuEvent, value); }
        }

        public ObservableCollection<object> RowCellMenuCustomizations { get; } = new ObservableCollection<object>();

        internal override void PodlaczTabele(DataGrid tabela)
        {
            base.PodlaczTabele(tabela);
            UstawTabele();
            // The menu is built from RowCellMenuCustomizations alone, wherever in the DataGrid the
            // right-click lands, while DevExpress chooses the customizations by menu kind, such as
            // column header or row cell.
            tabela.ContextMenuOpening += (s, e) =>
            {
                TableViewHitInfo trafienie = CalcHitInfo(e.OriginalSource as DependencyObject);
                GridCellMenuInfo informacja = new GridCellMenuInfo(trafienie.Column, new RowData(trafienie.RowHandle, DataControl?.GetRow(trafienie.RowHandle)));
                GridMenuEventArgs argumenty = new GridMenuEventArgs(ShowGridMenuEvent, this, informacja, trafienie.Column, RowCellMenuCustomizations);
                RaiseEvent(argumenty);
                if (RowCellMenuCustomizations.Count == 0)
                {
                    e.Handled = true;
                    return;
                }
                PopupMenu menu = new PopupMenu();
                foreach (object element in RowCellMenuCustomizations)
                    menu.Items.Add(element);
                menu.Closed += (o, a) => menu.Items.Clear();
                tabela.ContextMenu = menu;
            };
        }

        private static void OnTabelaSettingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TableView)d).UstawTabele();
        }

        private void UstawTabele()
        {
            if (Tabela == null)
                return;
            CancelRoutedEventArgs argumenty = new CancelRoutedEventArgs(BeforeLayoutRefreshEvent, this);
            RaiseEvent(argumenty);
            if (argumenty.Cancel)
                return;
            Tabela.ColumnWidth = AutoWidth ? new DataGridLength(1, DataGridLengthUnitType.Star) : DataGridLength.SizeToHeader;
            Tabela.HeadersVisibility = ShowIndicator ? DataGridHeadersVisibility.All : DataGridHeadersVisibility.Column;
            if (!double.IsNaN(IndicatorWidth))
                Tabela.RowHeaderWidth = IndicatorWidth;
            Tabela.CanUserReorderColumns = AllowMoving;
            Tabela.CanUserResizeColumns = AllowResizing;
            Tabela.CanUserSortColumns = AllowSorting;
            Tabela.CanUserAddRows = NewItemRowPosition != NewItemRowPosition.None && AllowEditing;
            // Only Row changes the DataGrid: Cell and None leave SelectionUnit as it was, so
            // switching from Row back to Cell keeps full-row selection, and None does not stop
            // focus moving, unlike DevExpress, where None lets no row or cell be focused.
            if (NavigationStyle == GridViewNavigationStyle.Row)
                Tabela.SelectionUnit = DataGridSelectionUnit.FullRow;
        }
    }
}
