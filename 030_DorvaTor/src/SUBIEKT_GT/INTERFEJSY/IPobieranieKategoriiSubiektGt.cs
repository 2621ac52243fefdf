/*
 * Declares a single query that returns categories as a KategoriaSubiektGt list.
 */
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface IPobieranieKategoriiSubiektGt
    {
        List<KategoriaSubiektGt> PobierzKategorie();
    }
}
