namespace DorvaTor.External.Dsv.MODEL.ENUMS
{
    /// <summary>
    /// Type of dangerrous good packing
    /// </summary>
    public enum DangerrousKindEnum
    {
        /// <summary>
        /// Bag packaging
        /// </summary>
        BAG=0
        ,
        /// <summary>
        /// Box package
        /// </summary>
        BOX=1
        ,
        /// <summary>
        /// Canister package
        /// </summary>
        CAN=2
        ,
        /// <summary>
        /// Drum package
        /// </summary>
        DRUM=3
        ,
        /// <summary>
        /// IBC container
        /// </summary>
        IBC=4
        ,
        /// <summary>
        /// Jerry can
        /// </summary>
        JERRY=5
    }
}
