/*
 * Declares reading either the latest status record or every status record for a waybill id.
 */
using DorvaTor.ModelSTD.COMON;
using System.Collections.Generic;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface ISerwisStatusowV2
    {
        RekordStatusu SprawdzOstatni(int idListu);
        List<RekordStatusu> PobierzWszystkie(int idListu);
    }
}
