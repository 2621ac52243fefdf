// Stand-in for the DevExpress WPF controls (DevExpress.Utils), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Utils
{
    /// <summary>A yes/no that may be left to the default.</summary>
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }
}
