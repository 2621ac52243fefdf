// Stand-in for the DevExpress WPF controls (DevExpress.Mvvm.UI), which NuGet does not serve.
using System.IO;
using System.Windows;
using DevExpress.Mvvm;

namespace DevExpress.Mvvm.UI
{
    /// <summary>A file of the file system as IFileInfo.</summary>
    public class FileInfoWrapper : IFileInfo
    {
        private readonly FileInfo _plik;

        public FileInfoWrapper(string fileName)
        {
            _plik = new FileInfo(fileName);
        }

        public string Name
        {
            get { return _plik.Name; }
        }

        public bool Exists
        {
            get { return File.Exists(_plik.FullName); }
        }

        public string GetFullName()
        {
            return _plik.FullName;
        }
    }
}
