namespace DorvaTor.External.Fedex.KONWERTERY
{
    /// <summary>
    /// Additional services of a shipment. The converter sends each member's name as the service
    /// id, so the names are the service's own codes and must not be renamed.
    /// </summary>
    public enum UslugiFedExEnum
    {
        ZAL,
        ROZ,
        WN,
        PP,
        PRE,
        ZN_NAD,
        ZN_ODB,
        DOC_RETURN,
        COLLECT_DELIVERY,
        HOME_DELIVERY,
        MARKET_DELIVERY,
        POD_EMAIL,
        DISPATCH_PROOF_EMAIL,
        PERSONALIZED_DELIVERY,
        EMAIL,
        SMS,
        PALLET_RETURN,
        ND9,
        ND10,
        ND12,
        EVENING_DELIVERY,
        SATURDAY_DELIVERY,
        PAZ
    }
}
