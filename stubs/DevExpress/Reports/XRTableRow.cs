// Stand-in for DevExpress reporting (DevExpress.XtraReports.UI), which NuGet does not serve.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A row of a table: its cells side by side, as high as its tallest cell.</summary>
    public class XRTableRow : XRControl
    {
        public List<XRControl> Cells { get; } = new List<XRControl>();

        public double Weight { get; set; } = 1d;

        internal override float WysokoscNaStronie => Math.Max(HeightF, Cells.Select(c => c.WysokoscNaStronie).DefaultIfEmpty(0f).Max());
    }
}
