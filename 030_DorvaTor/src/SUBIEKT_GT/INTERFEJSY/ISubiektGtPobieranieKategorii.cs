/*
 * Declares a single query that returns categories as KategoriaSubiektGt items.
 */
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface ISubiektGtPobieranieKategorii
    {
        List<KategoriaSubiektGt> PobierzKategorie();
    }
}
