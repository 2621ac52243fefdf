// Stand-in for DevExpress reporting (DevExpress.XtraReports.UI), which NuGet does not serve.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A horizontal strip of the report holding controls; printed below the bands before it.</summary>
    public abstract class Band : XRControl
    {
        protected Band()
        {
            HeightF = 100f;
        }

        public List<XRControl> Controls { get; } = new List<XRControl>();

        /// <summary>Place of the band's kind on the page, top to bottom: margin, report header, detail, report footer, margin.</summary>
        internal virtual int Kolejnosc => 2;

        /// <summary>Height the band takes on the page: HeightF, or more when its controls reach lower.</summary>
        internal override float WysokoscNaStronie => Math.Max(HeightF, Controls.Select(c => c.LocationFloat.Y + c.WysokoscNaStronie).DefaultIfEmpty(0f).Max());
    }
}
