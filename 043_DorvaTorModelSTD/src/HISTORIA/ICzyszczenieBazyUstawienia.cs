/*
 * Contract exposing a settable day count and a SzczegolyListu flag.
 */
namespace DorvaTor.ModelSTD.HISTORIA
{
    public interface ICzyszczenieBazyUstawienia
    {
        int LiczbaDni { get; set; }
        bool SzczegolyListu { get; set; }
    }
}
