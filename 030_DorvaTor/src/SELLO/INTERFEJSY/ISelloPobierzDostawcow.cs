/*
 * Declares two supplier lookups that return lists of different element types, RekordDostawcySello
 * and DostawcaSello.
 */
using System.Collections.Generic;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.INTERFEJSY
{
    public interface ISelloPobierzDostawcow
    {
        List<RekordDostawcySello> PobierzDostawcow();

        List<DostawcaSello> PobierzDostawcowBezSposobow();
    }
}
