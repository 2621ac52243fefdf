namespace DorvaTor.External.Dsv.MODEL.ENUMS
{
    /// <summary>
    /// Identifies type of agent in shipment
    /// </summary>
    public enum PartyTypeEnum
    {
        /// <summary>
        /// Is assigned from export system
        /// </summary>
        BOOKING_PARTY=0
        ,
        /// <summary>
        /// Is assigned automatically to Shipper
        /// </summary>
        SENDER=1
        ,
        /// <summary>
        /// Is assigned automatically to the agent on Consignee
        /// </summary>
        RECEIVER=2
        ,
        /// <summary>
        /// Is assigned automatically to the agent on Payer
        /// </summary>
        FREIGHT_PAYER=3
        ,
        /// <summary>
        /// DSV is always the carrier
        /// </summary>
        CARRIER=4
        ,
        /// <summary>
        /// Is assigned the Shipper of Consignee
        /// </summary>
        DELIVERY=5
        ,
        /// <summary>
        /// Mjst always be entered when the Notify Party address is different from the Consignee (Overruled by the Consignee)
        /// </summary>
        NOTIFY=6
        ,
        /// <summary>
        /// Must always be entered when the Pick-up address is different from the Shipper (Overruled by the Shipper)
        /// </summary>
        PICKUP=7
    }
}
