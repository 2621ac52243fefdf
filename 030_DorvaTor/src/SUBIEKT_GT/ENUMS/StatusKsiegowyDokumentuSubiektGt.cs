/*
 * Accounting status with gaps between the values 0, 1, 3 and 5, so casting 2 or 4 names no member.
 */
namespace DorvaTor.SUBIEKT_GT.ENUMS
{
    public enum StatusKsiegowyDokumentuSubiektGt
    {
        Nowy = 0,
        Zaimportowany = 1,
        Zaksiegowany = 3,
        MPK = 5,
    }
}
