/*
 * Contract that accepts a ParametryWyjscioweEtykietatora and reports a bool outcome.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;

namespace DorvaTor.Model.Etykietator.INTERFEJSY
{
    public interface IEtykietatorCmd
    {
        bool ZapiszWynik(ParametryWyjscioweEtykietatora parametry);
    }
}
