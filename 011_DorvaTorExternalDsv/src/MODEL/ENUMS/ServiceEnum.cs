namespace DorvaTor.External.Dsv.MODEL.ENUMS
{
    /// <summary>
    /// Transport mode
    /// </summary>
    public enum ServiceEnum
    {
        /// <summary>
        /// Landtransport
        /// </summary>
        Road=0
        ,
        /// <summary>
        /// Søtransport
        /// </summary>
        Sea=1
        ,
        /// <summary>
        /// Banetransport
        /// </summary>
        Rail=2
    }
}
