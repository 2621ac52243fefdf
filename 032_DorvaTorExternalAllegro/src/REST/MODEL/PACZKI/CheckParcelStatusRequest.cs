namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    /// <summary>
    /// The status of one parcel, with the gateway errors that come with it.
    /// </summary>
    [System.Serializable]
    public class CheckParcelStatusRequest
    {
        public string id { get; set; }

        public string parcelId { get; set; }

        /// <summary>
        /// This status has no StringEnumConverter here, unlike ParcelCreationStatus, so it is read
        /// as a number.
        /// </summary>
        public ENUMS.ParcelStatus status { get; set; }

        /// <value>Detailed errors returned by social delivery software gateway</value>
        public ParcelError[] errors { get; set; }
    }
}
