/*
 * Holds a non-nullable decimal amount, defaulting to 0, with unit text.
 */
namespace DorvaTor.External.InPost.ShipX.MODEL
{
    public class Weight
    {
        public Weight()
        {

        }
        public decimal amount { get; set; }
        public string unit { get; set; }
    }
}
