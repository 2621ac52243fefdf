// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The detail grid of a master row: DataControl shows the rows that ItemsSourceBinding takes from the master row.</summary>
    [ContentProperty(nameof(DataControl))]
    public class DataControlDetailDescriptor : DependencyObject
    {
        public BindingBase ItemsSourceBinding { get; set; }

        public GridControl DataControl { get; set; }
    }
}
