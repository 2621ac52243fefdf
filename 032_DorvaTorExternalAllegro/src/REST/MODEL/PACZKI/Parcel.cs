namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    /// <summary>
    /// One parcel in a creation request.
    /// </summary>
    [System.Serializable]
    public class Parcel
    {
        /// <value>Identifies parcel in the scope of parcel creation request</value>
        public string id { get; set; }
        /// <value>Identifies the service under which the Carrier shall deliver the parcel. Use Get delivery services endpoint to retrieve the vcalid values.</value>
        public string serviceId { get; set; }
        /// <summary>
        /// Receiver and pickup use the same Customer shape.
        /// </summary>
        public Customer receiver { get; set; }
        public Customer pickup { get; set; }
        public ParcelItem[] items { get; set; }
        public Label label { get; set; }
        public AdditionalServices additionalServices { get; set; }
    }
}
