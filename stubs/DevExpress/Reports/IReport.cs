// Stand-in for DevExpress reporting (DevExpress.XtraReports), which NuGet does not serve.
using System.Collections.Generic;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports
{
    /// <summary>A report that the print tools can lay out into pages.</summary>
    public interface IReport
    {
        List<Page> Pages { get; }

        void CreateDocument();
    }
}
