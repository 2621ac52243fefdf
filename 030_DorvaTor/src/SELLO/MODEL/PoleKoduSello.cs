/*
 * Chooses which product code is matched: symbol, EAN, or either, numbered 0–2.
 */
namespace DorvaTor.SELLO.MODEL
{
    public enum PoleKoduSello
    {
        Symbol = 0,
        Ean = 1,
        SymbolLubEan = 2,
    }
}
