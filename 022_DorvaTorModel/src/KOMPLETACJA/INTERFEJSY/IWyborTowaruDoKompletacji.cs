/*
 * Declares choosing one picking item out of a list of candidates.
 */
using System.Collections.Generic;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.Model.KOMPLETACJA.INTERFEJSY
{
    public interface IWyborTowaruDoKompletacji
    {
        IPozycjaDoKompletacji Wybierz(List<IPozycjaDoKompletacji> towary);
    }
}
