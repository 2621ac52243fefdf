namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    /// <summary>
    /// A parcel as read back, with a waybill on each item.
    /// </summary>
    [System.Serializable]
    public class ParcelDetails : Parcel
    {
        /// <value>copied from items for compatibility with older versions</value>
        public string parcelId { get; set; }
        /// <summary>
        /// Hides the base items array, so code holding a Parcel reference sees a different array.
        /// </summary>
        public new ItemWaybill[] items { get; set; }        
        public ENUMS.State state { get; set; }
    }
}
