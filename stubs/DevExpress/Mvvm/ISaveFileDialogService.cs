// Stand-in for the DevExpress WPF controls (DevExpress.Mvvm), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Mvvm
{
    /// <summary>Asks the user where to save a file.</summary>
    public interface ISaveFileDialogService
    {
        IFileInfo File { get; }

        string DefaultFileName { get; set; }

        string Filter { get; set; }

        bool ShowDialog();
    }
}
