namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    /// <summary>
    /// Receiver or pickup party of a parcel.
    /// </summary>
    [System.Serializable]
    public class Customer
    {
        /// <summary>
        /// For a pickup point, pointId names the point beside this address.
        /// </summary>
        public Address address { get; set; }
        /// <value>optional, should not be filled for UPS it travels together with a parcel and is printed at the returns returns label</value>
        public string email { get; set; }
        /// <value>mandatory for most carriers, cannot be filled if company is filled for DHL</value>
        public string name { get; set; }
        /// <value>optional, company name, cannot be filled if name is filled for DHL and most of the carriers</value>
        public string company { get; set; }
        /// <value>preferably mandatory, optional for INPOST</value>
        public string phone { get; set; }
        /// <value>it is a pick-up point ID, for examplke ID of INPOST locker</value>
        public string pointId { get; set; }
    }
}
