namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    /// <summary>
    /// Cash on delivery for a parcel; name and accountNumber matter only when money goes to another
    /// account.
    /// </summary>
    [System.Serializable]
    public class CashOnDelivery
    {
        /// <value>Purchase order price - a part of it's amount will be returned as cash on delivery.</value>
        public MonetaryValue value { get; set; }
        /// <value>The purchase order payer's bank account number. Needed if the cash on delivery money will be transferred to other bank account other than payer's one.</value>
        public string accountNumber { get; set; }
        /// <value>The account's holder name. Needed if the cash on delivery money will be transferred to other bank account other than payer's one.</value>
        public string name { get; set; }
        /// <value>Request for express COD delivery. The money will be transfered to the seller's bank account not later than on next business day after customer return delivery.</value>
        public bool? express { get; set; }
    }
}
