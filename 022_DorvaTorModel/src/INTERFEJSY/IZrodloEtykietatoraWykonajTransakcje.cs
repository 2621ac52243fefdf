/*
 * Declares a single operation that takes a list of query strings and returns an integer.
 */
using System.Collections.Generic;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IZrodloEtykietatoraWykonajTransakcje
    {
        int WykonajTransakcje(List<string> kwerendy);
    }
}
