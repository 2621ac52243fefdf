namespace DorvaTor.External.Dsv.MODEL.ENUMS
{
    /// <summary>
    /// Transport mode
    /// </summary>
    public enum ProductEnum
    {
        /// <summary>
        /// Landtransport
        /// </summary>
        Road=0
        ,
        /// <summary>
        /// Lufttransport
        /// </summary>
        Air=1
        ,
        /// <summary>
        /// Søtransport
        /// </summary>
        Sea=2
        ,
        /// <summary>
        /// Banetransport
        /// </summary>
        Rail=3
    }
}
