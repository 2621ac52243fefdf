/*
 * Holds the one parcel id sent when asking to cancel a parcel.
 */
namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    [System.Serializable]
    public class CancelParcelParameters
    {
        public string parcelId { get; set; }
    }
}
