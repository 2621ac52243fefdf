namespace DorvaTor.External.Dsv.MODEL.ENUMS
{
    /// <summary>
    /// Identifies the type of reference for recording (Valid for Document, Package, Product)
    /// </summary>
    public enum OrderReferenceTypeEnum
    {
        /// <summary>
        /// Is assigned the value INVOICING_REFERENCE
        /// </summary>
        INVOICING_REFERENCE=0
        ,
        /// <summary>
        /// Is assigned the value ORDER_NUMBER
        /// </summary>
        ORDER_NUMBER=1
        ,
        /// <summary>
        /// Is assigned the value SHIPPER_REFERENCE
        /// </summary>
        SHIPPER_REFERENCE=2
        ,
        /// <summary>
        /// Is assigned the value CONSIGNEE_REFERENCE
        /// </summary>
        CONSIGNEE_REFERENCE=3
        ,
        /// <summary>
        /// Is assigned the value OTHER
        /// </summary>
        OTHER=4
    }
}
