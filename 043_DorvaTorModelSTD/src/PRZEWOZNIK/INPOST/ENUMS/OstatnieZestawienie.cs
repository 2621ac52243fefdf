/*
 * Visible only inside the assembly; Brak is 0, then BezManifestu 1 and BezStatusu 2.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS
{
    internal enum OstatnieZestawienie
    {
        Brak = 0,
        BezManifestu = 1,
        BezStatusu = 2
    }
}
