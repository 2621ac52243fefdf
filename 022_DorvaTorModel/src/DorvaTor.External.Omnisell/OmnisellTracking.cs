using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.View.PRZEWOZNIK.OMNISELL.KONWERTERY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Omnisell
{
    /// <summary>
    /// Statuses of Omnisell shipments. The number passed is the list's id in the history: the shipment's
    /// Omnisell identifier and its account are read from there, and the events are asked for with that
    /// account. A list without identifier or account, or a failed call, gives null / an empty list.
    /// </summary>
    public class OmnisellTracking : DorvaTor.ModelSTD.INTERFEJSY.ISerwisStatusow
    {
        private readonly Historia _historia;

        public OmnisellTracking(Historia historia)
        {
            _historia = historia;
        }

        public RekordStatusu SprawdzOstatni(string numerListu)
        {
            return PobierzWszystkie(numerListu).OrderByDescending(x => x.DataStatusu).FirstOrDefault();
        }

        public List<RekordStatusu> PobierzWszystkie(string numerListu)
        {
            try
            {
                int idListu;
                if (!int.TryParse(numerListu, out idListu))
                    return new List<RekordStatusu>();
                var list = new HistoriaOmnisell(_historia).PobierzListy(idListu, false, true, DateTime.MinValue, DateTime.MinValue, null).FirstOrDefault();
                if (string.IsNullOrWhiteSpace(list?.IdentyfikatorOmnisell))
                    return new List<RekordStatusu>();
                var konto = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaOmnisell>(RodzajUstawienia.OmnisellKonta).GetKonto(list.GuidKonta);
                if (konto == null)
                    return new List<RekordStatusu>();
                return new OmnisellApiService(konto, null).PobierzStatusy(list.IdentyfikatorOmnisell).Select(StatusOmnisell.Konwertuj).ToList();
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                return new List<RekordStatusu>();
            }
        }
    }
}
