/*
 * Looks up TBA shipment statuses behind the ISerwisStatusow interface and keeps the access code
 * from the constructor; as written, the latest-status query returns null and the full history is
 * an empty list.
 */
using DorvaTor.Model.PRZEWOZNIK.TBA;
using DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS;
using DorvaTor.ModelSTD.COMON;
using System.Collections.Generic;

namespace DorvaTor.View.PRZEWOZNIK.TBA
{
    public class StatusTbaService : ModelSTD.INTERFEJSY.ISerwisStatusow
    {
        private string _kodKodstepu;

        public StatusTbaService(string kodDostepu)
        {
            _kodKodstepu = kodDostepu;
        }
        public RekordStatusu SprawdzOstatni(string numerListu)
        {
            return null;
        }

        public List<RekordStatusu> PobierzWszystkie(string numerListu)
        {
            return new List<RekordStatusu>();
        }
    }
}
