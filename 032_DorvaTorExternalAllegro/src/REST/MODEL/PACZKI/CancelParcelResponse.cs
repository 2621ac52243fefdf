/*
 * Pairs an id with the CancelParcelParameters input that named the parcel to cancel.
 */
namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    [System.Serializable]
    public class CancelParcelResponse
    {
        public string id {  get; set; }
        public CancelParcelParameters input {  get; set; }
    }
}
