/*
 * Wraps pickup date proposals, one PickupDateProposals entry per parcel id.
 */
namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    [System.Serializable]
    public class PickupDateProposalsResponse
    {
        public PickupDateProposals[] pickupDateProposals { get; set; }
    }
}
