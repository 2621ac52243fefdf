/*
 * One measurement as a string value plus its unit, used by Dimensions.
 */
namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    [System.Serializable]
    public class Dimension
    {
        public string value { get; set; }
        public string unit { get; set; }
    }
}
