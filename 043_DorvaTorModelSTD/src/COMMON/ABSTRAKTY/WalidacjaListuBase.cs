/*
 * Gives derived validators a length check in which null or empty text never counts as too long.
 */
namespace DorvaTor.ModelSTD.COMMON.ABSTRAKTY
{
    public abstract class WalidacjaListuBase
    {
        protected bool CzyDluzszeNiz(string tekst, decimal maxDlugosc)
        {
            if (string.IsNullOrEmpty(tekst)) return false;
            return tekst.Length > maxDlugosc;
        }
    }
}
