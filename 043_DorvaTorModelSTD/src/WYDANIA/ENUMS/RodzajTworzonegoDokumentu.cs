/*
 * Single-member enum starting at 1, so the default value 0 matches no named member.
 */
namespace DorvaTor.ModelSTD.WYDANIA.ENUMS
{
    public enum RodzajTworzonegoDokumentu
    {
        PrzyjecieZewnetrzne = 1
    }
}
