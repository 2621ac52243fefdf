/*
 * A money amount kept as a string, next to its currency code.
 */
namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    [System.Serializable]
    public class MonetaryValue
    {
        public string amount { get; set; }
        public string currency { get; set; }
    }
}
