namespace DorvaTor.External.Dsv.MODEL.ENUMS
{
    /// <summary>
    /// Different values depending upon transport mode
    /// </summary>
    public enum PackageTypeEnum
    {
        /// <summary>
        /// Bag(s), non specified type
        /// </summary>
        BAG=0
        ,
        /// <summary>
        /// Rent Pallet Canada container
        /// </summary>
        CAS=1
        ,
        /// <summary>
        /// Curtain Side gondola rail car
        /// </summary>
        CLL=2
        ,
        /// <summary>
        /// Crate(s)
        /// </summary>
        CRT=3
        ,
        /// <summary>
        /// Carton(s)
        /// </summary>
        CTN=4
        ,
        /// <summary>
        /// Drum(s)
        /// </summary>
        DRM=5
        ,
        /// <summary>
        /// Euro reusable pallet at origin, non returnable after delivery
        /// </summary>
        EUP=6
        ,
        /// <summary>
        /// Euro reusable pallet at destination, no settlement
        /// </summary>
        EUR=7
        ,
        /// <summary>
        /// Gaylord cardboard bin
        /// </summary>
        GIB=8
        ,
        /// <summary>
        /// Half reusable pallet
        /// </summary>
        HPL=9
        ,
        /// <summary>
        /// Intermediate Bulk Container
        /// </summary>
        IBC=10
        ,
        /// <summary>
        /// Industrial pallet
        /// </summary>
        IPL=11
        ,
        /// <summary>
        /// Jute bag(s), bale, burlap, gunny bag(s)
        /// </summary>
        JCN=12
        ,
        /// <summary>
        /// Wire container
        /// </summary>
        KPL=13
        ,
        /// <summary>
        /// Pallet(s)
        /// </summary>
        PLT=14
        ,
        /// <summary>
        /// Cylinder(s)
        /// </summary>
        PXL=15
        ,
        /// <summary>
        /// Rent Pallet Canada container
        /// </summary>
        UPL=16
    }
}
