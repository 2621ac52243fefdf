namespace DorvaTor.External.Dsv.MODEL.ENUMS
{
    /// <summary>
    /// Unit of volume
    /// </summary>
    public enum VolumeEnum
    {
        /// <summary>
        /// Volume in cubic feet
        /// </summary>
        FT3=0
        ,
        /// <summary>
        /// Volume in m3
        /// </summary>
        M3=1
    }
}
