/*
 * Jednowierszowa or Wielowierszowa; numbering starts at 1, so the zero default names neither.
 */
namespace DorvaTor.ModelSTD.MAGAZYN.ENUMS
{
    public enum TypTabeliDodatkowej
    {
        Jednowierszowa = 1,
        Wielowierszowa = 2
    }
}
