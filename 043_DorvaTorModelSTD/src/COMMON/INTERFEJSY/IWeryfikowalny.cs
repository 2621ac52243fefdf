/*
 * Check that returns a bool and hands messages out through a List.
 */
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.COMMON.INTERFEJSY
{
    public interface IWeryfikowalny
    {
        bool CzyBledy(out List<string> bledy);
    }
}
