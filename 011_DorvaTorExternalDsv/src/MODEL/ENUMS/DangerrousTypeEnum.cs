namespace DorvaTor.External.Dsv.MODEL.ENUMS
{
    /// <summary>
    /// Type of dangerrous good packing
    /// </summary>
    public enum DangerrousTypeEnum
    {
        /// <summary>
        /// ADR
        /// </summary>
        ADR=0
        ,
        /// <summary>
        /// IMDG
        /// </summary>
        IMDG=1
        ,
        /// <summary>
        /// IATA
        /// </summary>
        IATA=2
    }
}
