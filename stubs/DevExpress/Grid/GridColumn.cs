// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System;
using System.Windows;
using DevExpress.Xpf.Editors.Settings;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A grid column bound to one field of the rows.</summary>
    public class GridColumn : FrameworkContentElement
    {
        public string FieldName { get; set; }

        public object Header { get; set; }

        /// <summary>Type of the bound field, taken from the data source when columns are generated.</summary>
        public Type FieldType { get; internal set; } = typeof(object);

        public BaseEditSettings EditSettings { get; set; }

        public bool Visible { get; set; } = true;

        public int VisibleIndex { get; set; } = -1;

        public double Width { get; set; } = double.NaN;

        /// <summary>Text of a cell value as the column shows it.</summary>
        internal string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value)
                return string.Empty;
            return EditSettings != null ? EditSettings.GetDisplayText(value) : Convert.ToString(value);
        }
    }
}
