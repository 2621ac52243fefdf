/*
 * Hour restriction with values 1 to 4: Brak = 1, and Do09 = 4 is declared after Do12.
 */
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.Model.PRZEWOZNIK.FEDEX.ENUMS
{
    public enum ZastrzezenieDoreczeniaDoGodz
    {
        Brak = 1,
        Do10 = 2,
        Do12 = 3,
        Do09 = 4,
    }
}
