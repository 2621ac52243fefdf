namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    /// <summary>
    /// The result of cancelling one parcel, with any gateway errors.
    /// </summary>
    [System.Serializable]
    public class ParcelCancelationStatus
    {
        public string id { get; set; }
        public ENUMS.CancelationStatus status { get; set; }
        /// <value>Detailed errors returned by social delivery software gateway - if any occured</value>
        public Error200[] errors { get; set; }
    }
}
