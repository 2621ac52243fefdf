/*
 * Declares two flag lookups: one returns plain strings, the other returns FlagaSubiektGt objects.
 */
using DorvaTor.SUBIEKT_GT.MODEL.FLAGI;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface IFlagiSubiektGt
    {

        List<string> GetFlagi();
        List<FlagaSubiektGt> GetFlagi2();
    }
}
