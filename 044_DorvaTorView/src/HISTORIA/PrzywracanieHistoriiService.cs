/*
 * Walks the user through restoring the history database from a backup. After a Yes on the
 * confirmation that lists the rules, it refuses to go on while the database file still exists,
 * then asks for a .gbk backup file and passes its path to PrzywrocZPliku. A No, an existing file
 * or a cancelled dialog each end it without restoring.
 */
using System.IO;
using System.Text;
using System.Windows;
using DevExpress.Xpf.Core;
using Microsoft.Win32;
using DorvaTor.Model.HISTORIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.HISTORIA.VIEW;

namespace DorvaTor.View.HISTORIA
{
    public static class PrzywracanieHistoriiService
    {
        public static void Przywroc(Model.HISTORIA.Historia historia)
        {
            var sb = new StringBuilder();
            sb.AppendLine("Przed przystąpieniem do przywrócenia kopii zapasowej");
            sb.AppendLine("zapoznaj się z poniższymi zasadami:");
            sb.AppendLine("1. Przywracanie bazy może być wykonywane tylko na lokalnym komputerze");
            sb.AppendLine("2. Usuń lub zmień nazwę uszkodzonego pliku PP_DB.FDB");
            sb.AppendLine("3. Zalecane jest uruchomienie logowania wszystkich informacji");
            sb.AppendLine(string.Empty);
            sb.AppendLine("Czy chcesz przywrócić kopię zapasową?");

            if(MessageBoxResult.Yes == DXMessageBox.Show(
                   sb.ToString(),
                   "Przywracanie",
                   MessageBoxButton.YesNo,
                   MessageBoxImage.Asterisk
                   ))
            {
                var ph = historia.Baza.GetSciezkaPliku();
                var fi = new FileInfo(ph);

                // The path comes from the history's database settings. Restoring is allowed only
                // once the old file is gone, which matches the second rule shown in the prompt.
                if (fi.Exists) 
                {
                    DXMessageBox.Show(
                        "Plik bazy istnieje - przywracanie anulowane", 
                        "Przywracanie",
                        MessageBoxButton.OK,
                        MessageBoxImage.Stop
                    );

                    return;
                }

                var odbierzScieznkePliku = new OpenFileDialog();
                odbierzScieznkePliku.Filter = "Pliki Firebird Backup (*.gbk)|*.gbk";
                odbierzScieznkePliku.DefaultExt = ".gbk";
                // ShowDialog returns a nullable bool, so both false and null count as cancelled.
                if (true == odbierzScieznkePliku.ShowDialog())
                {
                    historia.PrzywrocZPliku(odbierzScieznkePliku.FileName);
                }
            }
        }
    }
}
