namespace DorvaTor.External.Dsv.MODEL.ENUMS
{
    /// <summary>
    /// Unit of weight
    /// </summary>
    public enum WeightEnum
    {
        /// <summary>
        /// Weight in kg
        /// </summary>
        KG=0
        ,
        /// <summary>
        /// weight in libras
        /// </summary>
        LB=1
    }
}
