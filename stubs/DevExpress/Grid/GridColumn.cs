// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System;
using System.Windows;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.XtraGrid;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A grid column bound to one field of the rows (FieldName), or unbound (UnboundType) with its values given by GridControl.CustomUnboundColumnData.</summary>
    public class GridColumn : FrameworkContentElement
    {
        public static readonly DependencyProperty FieldNameProperty =
            DependencyProperty.Register(nameof(FieldName), typeof(string), typeof(GridColumn), new FrameworkPropertyMetadata(default(string), FrameworkPropertyMetadataOptions.None));

        public string FieldName
        {
            get { return (string)GetValue(FieldNameProperty); }
            set { SetValue(FieldNameProperty, value); }
        }

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register(nameof(Header), typeof(object), typeof(GridColumn), new FrameworkPropertyMetadata(default(object), OnWidokZmieniony));

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public static readonly DependencyProperty VisibleProperty =
            DependencyProperty.Register(nameof(Visible), typeof(bool), typeof(GridColumn), new FrameworkPropertyMetadata(true, OnWidokZmieniony));

        public bool Visible
        {
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        public static readonly DependencyProperty VisibleIndexProperty =
            DependencyProperty.Register(nameof(VisibleIndex), typeof(int), typeof(GridColumn), new FrameworkPropertyMetadata(-1, FrameworkPropertyMetadataOptions.None));

        public int VisibleIndex
        {
            get { return (int)GetValue(VisibleIndexProperty); }
            set { SetValue(VisibleIndexProperty, value); }
        }

        /// <summary>
        /// Width, like FieldName and the other properties registered with
        /// FrameworkPropertyMetadataOptions.None, has no change callback in this stub. Setting it
        /// on a column already shown therefore does not call WidokZmieniony; only Header and
        /// Visible do. In DevExpress, a changed Width resizes the shown column at once.
        /// </summary>
        public static readonly DependencyProperty WidthProperty =
            DependencyProperty.Register(nameof(Width), typeof(double), typeof(GridColumn), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.None));

        public double Width
        {
            get { return (double)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        public static readonly DependencyProperty MinWidthProperty =
            DependencyProperty.Register(nameof(MinWidth), typeof(double), typeof(GridColumn), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.None));

        public double MinWidth
        {
            get { return (double)GetValue(MinWidthProperty); }
            set { SetValue(MinWidthProperty, value); }
        }

        public static readonly DependencyProperty FixedWidthProperty =
            DependencyProperty.Register(nameof(FixedWidth), typeof(bool), typeof(GridColumn), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None));

        public bool FixedWidth
        {
            get { return (bool)GetValue(FixedWidthProperty); }
            set { SetValue(FixedWidthProperty, value); }
        }

        public static readonly DependencyProperty ReadOnlyProperty =
            DependencyProperty.Register(nameof(ReadOnly), typeof(bool), typeof(GridColumn), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None));

        public bool ReadOnly
        {
            get { return (bool)GetValue(ReadOnlyProperty); }
            set { SetValue(ReadOnlyProperty, value); }
        }

        public static readonly DependencyProperty IsSmartProperty =
            DependencyProperty.Register(nameof(IsSmart), typeof(bool), typeof(GridColumn), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None));

        public bool IsSmart
        {
            get { return (bool)GetValue(IsSmartProperty); }
            set { SetValue(IsSmartProperty, value); }
        }

        public static readonly DependencyProperty UnboundTypeProperty =
            DependencyProperty.Register(nameof(UnboundType), typeof(UnboundColumnType), typeof(GridColumn), new FrameworkPropertyMetadata(UnboundColumnType.Bound, FrameworkPropertyMetadataOptions.None));

        public UnboundColumnType UnboundType
        {
            get { return (UnboundColumnType)GetValue(UnboundTypeProperty); }
            set { SetValue(UnboundTypeProperty, value); }
        }

        public static readonly DependencyProperty ColumnFilterModeProperty =
            DependencyProperty.Register(nameof(ColumnFilterMode), typeof(ColumnFilterMode), typeof(GridColumn), new FrameworkPropertyMetadata(ColumnFilterMode.Value, FrameworkPropertyMetadataOptions.None));

        public ColumnFilterMode ColumnFilterMode
        {
            get { return (ColumnFilterMode)GetValue(ColumnFilterModeProperty); }
            set { SetValue(ColumnFilterModeProperty, value); }
        }

        public static readonly DependencyProperty SortModeProperty =
            DependencyProperty.Register(nameof(SortMode), typeof(ColumnSortMode), typeof(GridColumn), new FrameworkPropertyMetadata(ColumnSortMode.Default, FrameworkPropertyMetadataOptions.None));

        public ColumnSortMode SortMode
        {
            get { return (ColumnSortMode)GetValue(SortModeProperty); }
            set { SetValue(SortModeProperty, value); }
        }

        public static readonly DependencyProperty AllowEditingProperty =
            DependencyProperty.Register(nameof(AllowEditing), typeof(DefaultBoolean), typeof(GridColumn), new FrameworkPropertyMetadata(DefaultBoolean.Default, FrameworkPropertyMetadataOptions.None));

        public DefaultBoolean AllowEditing
        {
            get { return (DefaultBoolean)GetValue(AllowEditingProperty); }
            set { SetValue(AllowEditingProperty, value); }
        }

        public static readonly DependencyProperty AllowResizingProperty =
            DependencyProperty.Register(nameof(AllowResizing), typeof(DefaultBoolean), typeof(GridColumn), new FrameworkPropertyMetadata(DefaultBoolean.Default, FrameworkPropertyMetadataOptions.None));

        public DefaultBoolean AllowResizing
        {
            get { return (DefaultBoolean)GetValue(AllowResizingProperty); }
            set { SetValue(AllowResizingProperty, value); }
        }

        public static readonly DependencyProperty AllowChangingVisibilityProperty =
            DependencyProperty.Register(nameof(AllowChangingVisibility), typeof(bool), typeof(GridColumn), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None));

        public bool AllowChangingVisibility
        {
            get { return (bool)GetValue(AllowChangingVisibilityProperty); }
            set { SetValue(AllowChangingVisibilityProperty, value); }
        }

        public static readonly DependencyProperty AllowSortingProperty =
            DependencyProperty.Register(nameof(AllowSorting), typeof(DefaultBoolean), typeof(GridColumn), new FrameworkPropertyMetadata(DefaultBoolean.Default, FrameworkPropertyMetadataOptions.None));

        public DefaultBoolean AllowSorting
        {
            get { return (DefaultBoolean)GetValue(AllowSortingProperty); }
            set { SetValue(AllowSortingProperty, value); }
        }

        public static readonly DependencyProperty AllowGroupingProperty =
            DependencyProperty.Register(nameof(AllowGrouping), typeof(DefaultBoolean), typeof(GridColumn), new FrameworkPropertyMetadata(DefaultBoolean.Default, FrameworkPropertyMetadataOptions.None));

        public DefaultBoolean AllowGrouping
        {
            get { return (DefaultBoolean)GetValue(AllowGroupingProperty); }
            set { SetValue(AllowGroupingProperty, value); }
        }

        public static readonly DependencyProperty AllowCellMergeProperty =
            DependencyProperty.Register(nameof(AllowCellMerge), typeof(bool?), typeof(GridColumn), new FrameworkPropertyMetadata(default(bool?), FrameworkPropertyMetadataOptions.None));

        public bool? AllowCellMerge
        {
            get { return (bool?)GetValue(AllowCellMergeProperty); }
            set { SetValue(AllowCellMergeProperty, value); }
        }

        public static readonly DependencyProperty AllowInitiallyFocusedProperty =
            DependencyProperty.Register(nameof(AllowInitiallyFocused), typeof(bool), typeof(GridColumn), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None));

        public bool AllowInitiallyFocused
        {
            get { return (bool)GetValue(AllowInitiallyFocusedProperty); }
            set { SetValue(AllowInitiallyFocusedProperty, value); }
        }

        public static readonly DependencyProperty HeaderTemplateProperty =
            DependencyProperty.Register(nameof(HeaderTemplate), typeof(DataTemplate), typeof(GridColumn), new FrameworkPropertyMetadata(default(DataTemplate), FrameworkPropertyMetadataOptions.None));

        public DataTemplate HeaderTemplate
        {
            get { return (DataTemplate)GetValue(HeaderTemplateProperty); }
            set { SetValue(HeaderTemplateProperty, value); }
        }

        public static readonly DependencyProperty CellTemplateProperty =
            DependencyProperty.Register(nameof(CellTemplate), typeof(DataTemplate), typeof(GridColumn), new FrameworkPropertyMetadata(default(DataTemplate), FrameworkPropertyMetadataOptions.None));

        public DataTemplate CellTemplate
        {
            get { return (DataTemplate)GetValue(CellTemplateProperty); }
            set { SetValue(CellTemplateProperty, value); }
        }

        public static readonly DependencyProperty SortedAscendingAdornerContainerTemplateProperty =
            DependencyProperty.Register(nameof(SortedAscendingAdornerContainerTemplate), typeof(DataTemplate), typeof(GridColumn), new FrameworkPropertyMetadata(default(DataTemplate), FrameworkPropertyMetadataOptions.None));

        public DataTemplate SortedAscendingAdornerContainerTemplate
        {
            get { return (DataTemplate)GetValue(SortedAscendingAdornerContainerTemplateProperty); }
            set { SetValue(SortedAscendingAdornerContainerTemplateProperty, value); }
        }

        public static readonly DependencyProperty SortedDescendingAdornerContainerTemplateProperty =
            DependencyProperty.Register(nameof(SortedDescendingAdornerContainerTemplate), typeof(DataTemplate), typeof(GridColumn), new FrameworkPropertyMetadata(default(DataTemplate), FrameworkPropertyMetadataOptions.None));

        public DataTemplate SortedDescendingAdornerContainerTemplate
        {
            get { return (DataTemplate)GetValue(SortedDescendingAdornerContainerTemplateProperty); }
            set { SetValue(SortedDescendingAdornerContainerTemplateProperty, value); }
        }

        public static readonly DependencyProperty CustomizationAdornerContainerTemplateProperty =
            DependencyProperty.Register(nameof(CustomizationAdornerContainerTemplate), typeof(DataTemplate), typeof(GridColumn), new FrameworkPropertyMetadata(default(DataTemplate), FrameworkPropertyMetadataOptions.None));

        public DataTemplate CustomizationAdornerContainerTemplate
        {
            get { return (DataTemplate)GetValue(CustomizationAdornerContainerTemplateProperty); }
            set { SetValue(CustomizationAdornerContainerTemplateProperty, value); }
        }

        public static readonly DependencyProperty EditSettingsProperty =
            DependencyProperty.Register(nameof(EditSettings), typeof(BaseEditSettings), typeof(GridColumn), new FrameworkPropertyMetadata(default(BaseEditSettings), FrameworkPropertyMetadataOptions.None));

        public BaseEditSettings EditSettings
        {
            get { return (BaseEditSettings)GetValue(EditSettingsProperty); }
            set { SetValue(EditSettingsProperty, value); }
        }

        public event GridCellValidationEventHandler Validate;

        /// <summary>Type of the bound field, taken from the data source when columns are generated.</summary>
        public Type FieldType { get; internal set; } = typeof(object);

        /// <summary>Set by the grid that holds the column: rebuilds its table when the column's header or visibility changes.</summary>
        internal Action WidokZmieniony;

        private static void OnWidokZmieniony(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((GridColumn)d).WidokZmieniony?.Invoke();
        }

        /// <summary>True when the column's values come from CustomUnboundColumnData instead of a field of the row.</summary>
        internal bool Niezwiazana
        {
            get { return UnboundType != UnboundColumnType.Bound; }
        }

        /// <summary>Raises Validate for a new value of a cell; false when a handler marks it invalid.</summary>
        internal bool Waliduj(object row, int rowHandle, object cellValue, object value)
        {
            if (Validate == null)
                return true;
            GridCellValidationEventArgs argumenty = new GridCellValidationEventArgs(this, row, rowHandle, cellValue, value);
            Validate(this, argumenty);
            // Only IsValid is read here. An ErrorContent set by a handler goes nowhere, and the
            // caller simply cancels the cell edit. DevExpress shows the ErrorContent on the cell
            // as its error.
            return argumenty.IsValid;
        }

        /// <summary>Text of a cell value as the column shows it.</summary>
        internal string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value)
                return string.Empty;
            return EditSettings != null ? EditSettings.GetDisplayText(value) : Convert.ToString(value);
        }
    }
}
