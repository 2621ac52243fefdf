/*
 * Internal enum, visible only within this assembly: Brak = 0, BezManifestu = 1 and BezStatusu = 2.
 */
namespace DorvaTor.Model.PRZEWOZNIK.INPOST.ENUMS
{
    enum OstatnieZestawienie
    {
        Brak = 0, BezManifestu = 1, BezStatusu = 2
    }
}
