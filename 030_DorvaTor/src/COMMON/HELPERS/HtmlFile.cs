using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorvaTor.COMMON.HELPERS
{
    public class HtmlFile
    {
        public string printerName { set; get; }

        public bool changePrinter { set; get; }

        public bool PrintEnded { set; get; }

        public bool ShowPrinterDialog { set; get; }

        WebBrowser wb;
        // Name of Html file and folder path with fileContent of file.
        public bool PrintHtml(string fileName, string folderPath, string fileContent, string printerName)
        {
            if (!string.IsNullOrWhiteSpace(printerName))
            {
                this.printerName = printerName;
                this.changePrinter = true;
            }

            string savedFileName = string.Empty;
            bool isWriteFile = WriteHtml(fileName, folderPath, fileContent, out savedFileName);
            if (isWriteFile)
            {
                // Returns true once navigation has started, not when printing has finished; check
                // PrintEnded for that.
                this.PrintHtml(savedFileName);
                return true;
            }

            return false;
        }


        public void PrintHtml(string fullFilePath)
        {
            // Each call replaces the field; the completion handler prints through the control
            // that raised the event, so each document prints through its own control.
            wb = new WebBrowser();
            wb.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(wb_DocumentCompleted);

            wb.Navigate(fullFilePath);
            // Blocks the calling thread for a fixed 2 seconds. DocumentCompleted is raised through
            // the message loop, so if this runs on the UI thread, printing happens only after the
            // wait.
            Thread.Sleep(2000);
        }

        void wb_DocumentCompleted (object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WebBrowser browser = (WebBrowser)sender;
            if (this.ShowPrinterDialog)
            {
                browser.ShowPrintDialog();
            }
            else
            {
                browser.Print();
            }

            // Set even when the dialog is shown, whether or not the user cancels.
            this.PrintEnded = true;
        }

        // Name of Html file and folder path with fileContent of file.
        public bool PrintHtml(string fileName, string folderPath, string fileContent)
        {
            return this.PrintHtml(fileName, folderPath, fileContent, string.Empty);
        }

        // Name of Html file and folder path with fileContent of file.
        public bool WriteHtml(string fileName, string folderPath, string fileContent, out string savedFileName)
        {
            // ".html" is always appended, so passing "a.html" produces "a.html.html".
            fileName = fileName + ".html";
            FileInfo fileInfo = new FileInfo(Path.Combine(folderPath, fileName));
            savedFileName = fileInfo.FullName;
            // Deleted first so that the write below recreates the file rather than leaving stale
            // content.
            if (fileInfo.Exists)
            {
                fileInfo.Delete();
            }

            using (TextWriter sw = new StreamWriter(fileInfo.FullName))
            {
                sw.Write(fileContent);
                sw.Flush();
            }

            // Refresh is needed because FileInfo caches Exists from before the delete and write.
            fileInfo.Refresh();

            if (fileInfo.Exists)
            {
                return true;
            }

            return false;
        }
    }
}
