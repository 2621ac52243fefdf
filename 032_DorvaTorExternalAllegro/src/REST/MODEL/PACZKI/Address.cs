namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    /// <summary>
    /// Postal address of a sender, receiver or pickup point.
    /// </summary>
    [System.Serializable]
    public class Address
    {
        public string street { get; set; }
        /// <value>ZIP code, mandatory only in many European countries. Setting a wrong/random post code value in other countries does not have an impact on parcel functionalities.</value>
        public string postCode { get; set; }
        public string city { get; set; }
        /// <value>Two letter code of country, ISO 3166-1 alpha-2 format</value>
        public string countryCode { get; set; }
        /// <value>Optional, province name used in Canada and some other countries</value>
        public string county { get; set; }
    }
}
