namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    /// <summary>
    /// Pickup date options for one parcel.
    /// </summary>
    [System.Serializable]
    public class PickupDateProposals
    {
        /// <value>unique and permanent ID of parcel</value>
        public string parcelId { get; set; }

        /// <value>list of possible dates</value>
        public PickupDateProposal[] proposals { get; set; }   
    }
}
