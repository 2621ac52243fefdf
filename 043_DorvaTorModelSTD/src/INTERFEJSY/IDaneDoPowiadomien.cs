/*
 * Contract that returns a string parameter looked up by its name, and a DaneObiektuZrodlowego
 * chosen by an AkcjaWywolaniaPowiadomienia value.
 */
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;

namespace DorvaTor.ModelSTD.INTERFEJSY
{
    public interface IDaneDoPowiadomien
    {
        string GetParametrDoPowiaomienia(string nazwaParametru);
        DaneObiektuZrodlowego GetDaneZrodla(AkcjaWywolaniaPowiadomienia akcja);
    }
}
