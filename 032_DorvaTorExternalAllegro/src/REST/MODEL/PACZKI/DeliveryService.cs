namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    /// <summary>
    /// One delivery service; its id goes into Parcel.serviceId in later requests.
    /// </summary>
    [System.Serializable]
    public class DeliveryService
    {
        /// <value>Unique, technical ID for identifying the service in next requests.</value>
        public string id { get; set; }
        /// <value>Technical, non changeable service's name.</value>
        public string service { get; set; }
        /// <value>Name displayed to customer on Allegro offer</value>
        public string name { get; set; }
        /// <value>Technical identifier of the carrier delivering this service.</value>
        public string carrierId { get; set; }
        /// <value>Indicates who's service is this.</value>
        public string owner { get; set; }
        /// <summary>
        /// This holds what the service can offer, which is not the same type as the services chosen
        /// for a parcel.
        /// </summary>
        public AvailableServices additionalServices { get; set; }
    }
}
