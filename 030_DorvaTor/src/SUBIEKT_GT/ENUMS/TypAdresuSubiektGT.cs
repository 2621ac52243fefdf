/*
 * Address type selector numbered 0–7, which includes no address (Brak), an address taken from a
 * custom field, and a chosen delivery address.
 */
namespace DorvaTor.SUBIEKT_GT.ENUMS
{
    public enum TypAdresuSubiektGT
    {
        Glowny = 0,
        Dostawy = 1,
        Korespondencyjny = 2,
        Different = 3,
        Magazyn = 4,
        Brak = 5,
        ZPolaWlasnego = 6,
        WybranejDostawy = 7,
    }
}
