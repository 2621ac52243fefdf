// Stand-in for the DevExpress WPF controls (DevExpress.Mvvm), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Mvvm
{
    /// <summary>Asks the user for a file to open.</summary>
    public interface IOpenFileDialogService
    {
        IFileInfo File { get; }

        string Filter { get; set; }

        bool ShowDialog();
    }
}
