/*
 * Lets the user pick a folder with the Windows Forms FolderBrowserDialog, with the new-folder
 * button enabled. It stores the pick in Wybrany only when the dialog ends with OK. Both methods
 * return the dialog result, so the caller checks it before reading Wybrany.
 */
using DorvaTor.Model.INTERFEJSY;
using System;
using System.IO;
using System.Windows.Forms;
using OF = System.Windows.Forms;

namespace DorvaTor.View.COMMON.OKNA
{
    public class OknoWyboruFolderu : IOknoWyboruFolderu
    {
        public OknoWyboruFolderu()
        {
        }
        /// <summary>
        /// Keeps the last path confirmed with OK across calls. It is null before the first
        /// confirmation and unchanged after a cancel.
        /// </summary>
        public string Wybrany { get;private set; }
        public OF.DialogResult Pokaz(string sciezkaBazowa)
        {
            var dlg = new FolderBrowserDialog();
            dlg.ShowNewFolderButton = true;
            // A start path is applied only when it names an existing folder; otherwise the dialog
            // opens with its default selection.
            if (!string.IsNullOrWhiteSpace(sciezkaBazowa))
            {
                if (Directory.Exists(sciezkaBazowa))
                {
                    dlg.SelectedPath = sciezkaBazowa;
                }
            }
           
            var res = dlg.ShowDialog();
            if (res == DialogResult.OK)
            {
                Wybrany = dlg.SelectedPath;
            }
            return res;
        }
        public OF.DialogResult PokazFolder(System.Environment.SpecialFolder folderBazowy, string sciezkaZaznaczenia, string wiadomosc)
        {
            var dlg = new FolderBrowserDialog();
            dlg.ShowNewFolderButton = true;
            dlg.Description = wiadomosc;
            // RootFolder limits the browsable tree to the given special folder.
            dlg.RootFolder = folderBazowy;
            if (!string.IsNullOrWhiteSpace(sciezkaZaznaczenia))
            {
                if (Directory.Exists(sciezkaZaznaczenia))
                {
                    dlg.SelectedPath = sciezkaZaznaczenia;
                }
            }

            var res = dlg.ShowDialog();
            if (res == DialogResult.OK)
            {
                Wybrany = dlg.SelectedPath;
            }
            return res;
        }
    }
}
