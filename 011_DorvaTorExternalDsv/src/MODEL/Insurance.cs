/*
 * Insurance service: the insured amount and a category string.
 */
namespace DorvaTor.External.Dsv.MODEL
{
    public class Insurance
    {
        public Amount amount { get; set; }

        // sum, gty ...
        public string category { get; set; }
    }
}
