namespace DorvaTor.External.Dsv.MODEL.ENUMS
{
    /// <summary>
    /// Unit of length
    /// </summary>
    public enum DimensionEnum
    {
        /// <summary>
        /// Length in cm
        /// </summary>
        CM=0
        ,
        /// <summary>
        /// Length in inches
        /// </summary>
        IN=1
    }
}
