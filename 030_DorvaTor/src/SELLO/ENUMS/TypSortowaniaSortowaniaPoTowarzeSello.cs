namespace DorvaTor.SELLO.ENUMS
{
    /// <summary>
    /// How the export by goods orders parcels: single-item, multi-item and other parcels, the goods
    /// matched by symbol, by EAN, or by symbol or EAN.
    /// </summary>
    public enum TypSortowaniaSortowaniaPoTowarzeSello
    {
        PojedynczeWielokrotneInnePoSymbolu = 0,
        PojedynczeWielokrotneInnePoEan = 1,
        PojedynczeWielokrotneInnePoSymboluLubEan = 2,
    }
}
