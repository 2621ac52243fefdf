/*
 * Carries the fields of a new-parcel request to the PostInt service;
 * ListPostIntKonwerter.Konwertuj fills it from an internal shipping list.
 */
namespace DorvaTor.External.PostInt.MODEL
{
    /// <summary>
    /// Sender and receiver each have paired Id and name properties for area, city, street and
    /// branch, plus a full-address text built from the raw parts.
    /// </summary>
    class CreateParcelRequest
    {
        public string OrderNumber { get; set; }
        public string ParcelNumber { get; set; }
        public string Sender { get; set; }
        public string SenderRef { get; set; }
        public string SenderCountry { get; set; }
        public string SenderAreaId { get; set; }
        public string SenderArea { get; set; }
        public string SenderDistrict { get; set; }
        public string SenderCityId { get; set; }
        public string SenderCity { get; set; }
        public string SenderStreetId { get; set; }
        public string SenderStreet { get; set; }
        public string SenderStreetType { get; set; }
        public string SenderHouse { get; set; }
        public string SenderFlat { get; set; }
        public string SenderZip { get; set; }
        public string SenderPhone { get; set; }
        public string SenderBranchId { get; set; }
        public string SenderBranch { get; set; }
        public string SenderBranchNumber { get; set; }
        public string SenderAddressNameFull { get; set; }
        public string SenderEMail { get; set; }
        public string SenderCourierServiceId { get; set; }
        /// <summary>
        /// SendType and ReceiveType stay enums here, while ReturnRoute and EveningDelivery below
        /// are strings the mapper has already converted.
        /// </summary>
        public ENUMS.SendType SendType { get; set; }
        public string Receiver { get; set; }
        public string ReceiverBranchId { get; set; }
        public string ReceiverBranch { get; set; }
        public string ReceiverBranchNumber { get; set; }
        public string ReceiverZip { get; set; }
        public string ReceiverAreaId { get; set; }
        public string ReceiverArea { get; set; }
        public string ReceiverDistrict { get; set; }
        public string ReceiverCityId { get; set; }
        public string ReceiverCity { get; set; }
        public string ReceiverStreetId { get; set; }
        public string ReceiverStreet { get; set; }
        public string ReceiverStreetType { get; set; }
        public string ReceiverHouse { get; set; }
        public string ReceiverFlat { get; set; }
        public string ReceiverPhone { get; set; }
        public string ReceiverEMail { get; set; }
        public string ReceiverAddressNameFull { get; set; }
        public ENUMS.ReceiveType ReceiveType { get; set; }
        /// <summary>
        /// Set from the export method through the CurierId mapping.
        /// </summary>
        public string CourierServiceId { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Amounts are decimals paired with separate currency strings: Value with ValueCurrency and
        /// COD with CODCurrency.
        /// </summary>
        public decimal Weight { get; set; }
        public int Seats { get; set; }
        public string ValueCurrency { get; set; }
        public decimal Value { get; set; }
        public string CODCurrency { get; set; }
        public decimal COD { get; set; }
        /// <summary>
        /// Holds the ReturnRoute member name, or an empty string when no return is requested.
        /// </summary>
        public string ReturnRoute { get; set; }
        public string EveningDelivery { get; set; }
        /// <summary>
        /// One entry per list item, in the same order; null items stay as null entries.
        /// </summary>
        public ParcelContent[] Contents { get; set; }
    }
}
