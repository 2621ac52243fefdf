// Stand-in for DevExpress reporting (DevExpress.XtraPrinting), which NuGet does not serve.
using System.Drawing.Printing;
using DevExpress.XtraReports;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// Prints a report. There is no printer engine in this stand-in: Print lays the report's pages
    /// out and raises PrintingSystem.StartPrint with the print document, and nothing is sent to a
    /// printer; PrintDialog lays the pages out and returns false, as a dialog closed without
    /// printing does.
    /// </summary>
    public class PrintTool
    {
        private readonly IReport _raport;

        public PrintTool(IReport report)
        {
            _raport = report;
        }

        public PrintingSystemBase PrintingSystem { get; } = new PrintingSystemBase();

        public void Print()
        {
            _raport.CreateDocument();
            using (PrintDocument dokument = new PrintDocument())
                PrintingSystem.ZacznijDruk(dokument);
        }

        public bool? PrintDialog()
        {
            _raport.CreateDocument();
            return false;
        }
    }
}
