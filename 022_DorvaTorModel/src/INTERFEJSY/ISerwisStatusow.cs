/*
 * Reads RekordStatusu entries for a numerListu string: one through SprawdzOstatni, all of them as
 * a list through PobierzWszystkie.
 */
using DorvaTor.ModelSTD.COMON;
using System.Collections.Generic;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface ISerwisStatusow
    {
        RekordStatusu SprawdzOstatni(string numerListu);

        List<RekordStatusu> PobierzWszystkie(string numerListu);
    }
}
