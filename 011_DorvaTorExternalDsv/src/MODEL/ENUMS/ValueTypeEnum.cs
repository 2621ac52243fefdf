namespace DorvaTor.External.Dsv.MODEL.ENUMS
{
    /// <summary>
    /// Identifies the type of order reference. This is only valid for messages inbound DSV
    /// </summary>
    public enum ValueTypeEnum
    {
        /// <summary>
        /// Must have the same value as INVOICING_REFERENCE. This has been added in order to meet user requirements when receiving inbound messages from DSV. As from 21 November 2013, this element will not be used
        /// </summary>
        InvoicingReference=0
        ,
        /// <summary>
        /// Invoicing reference
        /// </summary>
        INVOICING_REFERENCE=1
        ,
        /// <summary>
        /// Order number
        /// </summary>
        ORDER_NUMBER=2
        ,
        /// <summary>
        /// Shipper reference
        /// </summary>
        SHIPPER_REFERENCE=3
        ,
        /// <summary>
        /// Consignee reference
        /// </summary>
        CONSIGNEE_REFERENCE=4
        ,
        /// <summary>
        /// OTHER
        /// </summary>
        OTHER=5
        ,
        /// <summary>
        /// Must have the same value as OTHER. This has been added in order to meet user requirements when receiving inbound messages from DSV. As from 21 November 2013, this element will not be used 
        /// </summary>
        OtherReference=6
    }
}
