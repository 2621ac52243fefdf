// Stand-in for DevExpress reporting (DevExpress.XtraReports.UI), which NuGet does not serve.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A table: its rows one below another, each row's cells placed left to right by their widths.</summary>
    public class XRTable : XRControl, ISupportInitialize
    {
        public List<XRTableRow> Rows { get; } = new List<XRTableRow>();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal override float WysokoscNaStronie => System.Math.Max(HeightF, Rows.Sum(r => r.WysokoscNaStronie));

        internal override void Drukuj(Page strona, float y)
        {
            float wiersz = LocationFloat.Y;
            foreach (XRTableRow rzad in Rows)
            {
                float x = LocationFloat.X;
                foreach (XRControl komorka in rzad.Cells)
                {
                    PointFloat miejsce = komorka.LocationFloat;
                    komorka.LocationFloat = new PointFloat(x, wiersz);
                    komorka.Drukuj(strona, y);
                    komorka.LocationFloat = miejsce;
                    x += komorka.WidthF;
                }
                wiersz += rzad.WysokoscNaStronie;
            }
        }
    }
}
