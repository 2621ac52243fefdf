// Stand-in for DevExpress reporting (DevExpress.XtraReports.UI), which NuGet does not serve.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A horizontal strip of the report holding controls; printed below the bands before it.</summary>
    public abstract class Band
    {
        public List<XRControl> Controls { get; } = new List<XRControl>();

        public float HeightF { get; set; }

        /// <summary>Height the band takes on the page: HeightF, or more when its controls reach lower.</summary>
        internal float WysokoscNaStronie => Math.Max(HeightF, Controls.Select(c => c.LocationFloat.Y + c.WysokoscNaStronie).DefaultIfEmpty(0f).Max());
    }
}
