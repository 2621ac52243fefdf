// Stand-in for DevExpress reporting (DevExpress.XtraPrinting), which NuGet does not serve.
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting
{
    /// <summary>The printing of one document: StartPrint is raised with its print document when printing starts.</summary>
    public class PrintingSystemBase
    {
        public event PrintDocumentEventHandler StartPrint;

        internal void ZacznijDruk(PrintDocument dokument)
        {
            StartPrint?.Invoke(this, new PrintDocumentEventArgs(dokument));
        }
    }
}
