namespace DorvaTor.External.Dsv.MODEL.ENUMS
{
    /// <summary>
    /// Identifies if booking has been sent or not
    /// </summary>
    public enum ShipmentStatusEnum
    {
        /// <summary>
        /// The booking is still a draft still not ready to send
        /// </summary>
        DRAFT=0
        ,
        /// <summary>
        /// The Booking is sent to DSV 
        /// </summary>
        BOOKED=1
        ,
        /// <summary>
        /// Booking is in progress (fetched by a scanning). See GDI for more precise information
        /// </summary>
        IN_PROGRESS=2
        ,
        /// <summary>
        /// Covers the entire loading/unloading process
        /// </summary>
        IN_TRANSIT=3
        ,
        /// <summary>
        /// The transport process is completed. Waiting for invoicing for 3 party transport
        /// </summary>
        COMPLETED=4
    }
}
