/*
 * Brak is 1 and zero matches no member; Do09 takes 4, after Do12.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS
{
    public enum ZastrzezenieDoreczeniaDoGodz
    {
        Brak = 1,
        Do10 = 2,
        Do12 = 3,
        Do09 = 4
    }
}
