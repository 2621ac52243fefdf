/*
 * Zone kind enum; Kompletacji is 0, so it is the value of any unset field of this type.
 */
namespace DorvaTor.ModelSTD.WYDANIA.ENUMS
{
    public enum RodzajStrefy
    {
        Kompletacji = 0,
        Skladowania = 1
    }
}
