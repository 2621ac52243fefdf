/*
 * Declares one operation that accepts a list of mappings; the insertion behaviour is left to
 * implementers.
 */
using DorvaTor.Model.COMON;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.ZRODLA
{
    public interface IWstawianieMapowanDoZrodla
    {
        void Wstaw(List<MapowanieTekstuNaMetodeEnum> mapowania);
    }
}
