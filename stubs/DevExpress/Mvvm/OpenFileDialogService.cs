// Stand-in for the DevExpress WPF controls (DevExpress.Mvvm.UI), which NuGet does not serve.
using System.Windows;
using DevExpress.Mvvm;
using Microsoft.Win32;

namespace DevExpress.Mvvm.UI
{
    /// <summary>Asks for a file to open with the system's open file dialog.</summary>
    public class OpenFileDialogService : IOpenFileDialogService
    {
        public IFileInfo File { get; private set; }

        public string Filter { get; set; }

        public bool ShowDialog()
        {
            OpenFileDialog okno = new OpenFileDialog { Filter = Filter ?? string.Empty };
            if (okno.ShowDialog() != true)
                return false;
            File = new FileInfoWrapper(okno.FileName);
            return true;
        }
    }
}
