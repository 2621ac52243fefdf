// Stand-in for the DevExpress WPF controls (DevExpress.Data), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Data
{
    /// <summary>Type of the values of an unbound column.</summary>
    public enum UnboundColumnType
    {
        Bound,
        Integer,
        Decimal,
        DateTime,
        String,
        Boolean,
        Object
    }
}
