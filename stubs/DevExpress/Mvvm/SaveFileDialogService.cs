// Stand-in for the DevExpress WPF controls (DevExpress.Mvvm.UI), which NuGet does not serve.
using System.Windows;
using DevExpress.Mvvm;
using Microsoft.Win32;

namespace DevExpress.Mvvm.UI
{
    /// <summary>Asks where to save a file with the system's save file dialog.</summary>
    public class SaveFileDialogService : ISaveFileDialogService
    {
        public IFileInfo File { get; private set; }

        public string DefaultFileName { get; set; }

        public string Filter { get; set; }

        public bool ShowDialog()
        {
            SaveFileDialog okno = new SaveFileDialog { FileName = DefaultFileName ?? string.Empty, Filter = Filter ?? string.Empty };
            if (okno.ShowDialog() != true)
                return false;
            File = new FileInfoWrapper(okno.FileName);
            return true;
        }
    }
}
