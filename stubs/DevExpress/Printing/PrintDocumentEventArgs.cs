// Stand-in for DevExpress reporting (DevExpress.XtraPrinting), which NuGet does not serve.
using System;
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting
{
    /// <summary>Printing is starting: the print document, whose PrinterSettings the handler may change.</summary>
    public class PrintDocumentEventArgs : EventArgs
    {
        public PrintDocumentEventArgs(PrintDocument printDocument)
        {
            PrintDocument = printDocument;
        }

        public PrintDocument PrintDocument { get; }
    }

    public delegate void PrintDocumentEventHandler(object sender, PrintDocumentEventArgs e);
}
