namespace DorvaTor.External.Dsv.MODEL.ENUMS
{
    /// <summary>
    /// Identifies the scope of measurement for the physical information provided in the quantity and gross weight field
    /// </summary>
    public enum ScopeTypeEnum
    {
        /// <summary>
        /// Is assigned the value SHIPMENT
        /// </summary>
        SHIPMENT=0
        ,
        /// <summary>
        /// Is assigned the value COLLIE
        /// </summary>
        COLLIE=1
        ,
        /// <summary>
        /// Is assigned the value CONTAINER
        /// </summary>
        CONTAINER=2
    }
}
