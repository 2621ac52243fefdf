namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    /// <summary>
    /// One optional service a delivery service can offer.
    /// </summary>
    [System.Serializable]
    public class AdditionalServicesAvailableOption
    {
        /// <value>Name of the service. This name is independent from the offer and delivery parameters layout. It's value should be translated to Buyer's language where possible.</value>
        public string name { get; set; }
        /// <value>Human readable description of the service. Name of the service is independent from the offer and delivery parameters layout. It's value should be translated to Buyer's language where possible.</value>
        public string description { get; set; }
    }
}
