/*
 * Declares kit assembly for a given number of units; the saved documents come back through the out
 * list.
 */
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface ISferaGtMontazKompletow
    {
        bool ZmontujKomplet(long idTowaruDoZmontowania, int liczbaJmDoZmontowania, string uzytkownikWystawiajacy, bool czyCenaPwJakoWartoscRw, out List<string> zapisaneDokumenty);
    }
}
