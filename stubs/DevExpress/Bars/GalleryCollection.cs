// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Bars), which NuGet does not serve.
using System.Collections.ObjectModel;
using System.Windows;

namespace DevExpress.Xpf.Bars
{
    /// <summary>The items of a gallery: an observable collection.</summary>
    public class GalleryCollection<T> : ObservableCollection<T>
    {
    }
}
