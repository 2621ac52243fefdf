namespace DorvaTor.External.Dsv.MODEL.ENUMS
{
    /// <summary>
    /// Number of pallets
    /// </summary>
    public enum LoadingSpaceEnum
    {
        /// <summary>
        /// Loading metre(s)
        /// </summary>
        LM=0
    }
}
