namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    /// <summary>
    /// A parcel item after creation, with the courier waybill added.
    /// </summary>
    [System.Serializable]
    public class ItemWaybill : ParcelItem
    {
        /// <value>Courier waybill - identifies each parcel among others before it's sent so that the pickup at sender's premises can be pre-registered</value>
        public string waybill { get; set; }
    }
}
