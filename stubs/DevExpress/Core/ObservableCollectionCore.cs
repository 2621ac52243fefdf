// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Core), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    /// <summary>An observable collection with BeginUpdate/EndUpdate.</summary>
    public class ObservableCollectionCore<T> : LockableCollection<T>
    {
    }
}
