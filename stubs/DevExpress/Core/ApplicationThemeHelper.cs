// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Core), which NuGet does not serve.
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows;

namespace DevExpress.Xpf.Core
{
    /// <summary>The name of the application's theme: SaveApplicationThemeName keeps it in the user's isolated storage, UpdateApplicationThemeName reads it back.</summary>
    public static class ApplicationThemeHelper
    {
        private const string Plik = "ApplicationThemeName.txt";

        public static string ApplicationThemeName { get; set; }

        public static void SaveApplicationThemeName()
        {
            using (IsolatedStorageFile magazyn = IsolatedStorageFile.GetUserStoreForAssembly())
            using (StreamWriter zapis = new StreamWriter(magazyn.CreateFile(Plik)))
                zapis.Write(ApplicationThemeName ?? string.Empty);
        }

        public static void UpdateApplicationThemeName()
        {
            using (IsolatedStorageFile magazyn = IsolatedStorageFile.GetUserStoreForAssembly())
            {
                if (!magazyn.FileExists(Plik))
                    return;
                using (StreamReader odczyt = new StreamReader(magazyn.OpenFile(Plik, FileMode.Open)))
                {
                    string nazwa = odczyt.ReadToEnd();
                    if (nazwa.Length > 0)
                        ApplicationThemeName = nazwa;
                }
            }
        }
    }
}
