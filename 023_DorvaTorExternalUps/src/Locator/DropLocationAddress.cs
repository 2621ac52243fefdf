namespace DorvaTor.External.Ups.Locator
{
    public class DropLocationAddress
    {
        public string ConsigneeName { get; set; }

        /// <summary>
        /// One line comes as a string, several as an array, so both are read.
        /// </summary>
        public object AddressLine { get; set; }

        public string PoliticalDivision2 { get; set; }

        public string PostcodePrimaryLow { get; set; }

        public string CountryCode { get; set; }
    }
}
