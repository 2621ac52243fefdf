// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System.ComponentModel;

namespace DevExpress.Xpf.Grid
{
    /// <summary>How GridControl makes its columns when ItemsSource is set.</summary>
    [TypeConverter(typeof(AutoGenerateColumnsModeConverter))]
    public enum AutoGenerateColumnsMode
    {
        None,
        AddNew,
        KeepOld,
        RemoveOld
    }
}
