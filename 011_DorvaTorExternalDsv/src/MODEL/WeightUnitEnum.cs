namespace DorvaTor.External.Dsv.MODEL
{
    /// <summary>
    /// Unit of weight
    /// </summary>
    public enum WeightUnitEnum
    {
        /// <summary>
        /// Masa kg
        /// </summary>
        KG=0
        ,
        /// <summary>
        /// Objetoscliteraw
        /// </summary>
        LTR=1
    }
}
