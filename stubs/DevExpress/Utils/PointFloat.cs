// Stand-in for DevExpress reporting (DevExpress.Utils), which NuGet does not serve.
namespace DevExpress.Utils
{
    /// <summary>A point of a report control, in the report's units (hundredths of an inch).</summary>
    public struct PointFloat
    {
        public PointFloat(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }

        public float Y { get; set; }
    }
}
