/*
 * Looks up RekordStatusu entries for a NumerListu string, returning either the latest one alone or
 * all of them.
 */
using DorvaTor.ModelSTD.COMON;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.INTERFEJSY
{
    public interface ISerwisStatusow
    {
        RekordStatusu SprawdzOstatni(string numerListu);
        List<RekordStatusu> PobierzWszystkie(string numerListu);
    }
}
