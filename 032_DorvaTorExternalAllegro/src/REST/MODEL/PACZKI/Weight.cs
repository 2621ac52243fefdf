/*
 * Parcel weight as a string value together with its unit.
 */
namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    [System.Serializable]
    public class Weight
    {
        public string value { get; set; }
        public string unit { get; set; }
    }
}
