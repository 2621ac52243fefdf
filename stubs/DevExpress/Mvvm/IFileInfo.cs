// Stand-in for the DevExpress WPF controls (DevExpress.Mvvm), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Mvvm
{
    /// <summary>A file chosen in a file dialog.</summary>
    public interface IFileInfo
    {
        string Name { get; }

        bool Exists { get; }

        string GetFullName();
    }
}
