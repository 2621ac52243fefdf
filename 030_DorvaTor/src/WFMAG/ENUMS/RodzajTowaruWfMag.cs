/*
 * Product kinds numbered 0–5: goods, service, product, packaging, set and material.
 */
namespace DorvaTor.WFMAG.ENUMS
{
    public enum RodzajTowaruWfMag
    {
        Towar = 0, 
        Usługa = 1,
        Produkt = 2,
        Opakowanie = 3,
        Zestaw = 4,
        Material = 5
    }
}
