using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.ModelSTD.STATUSY
{
    /// <summary>
    /// Dane potrzebne do wykonania obsługi statusu
    /// status + dane dokumentów
    /// </summary>
    public class StatusDoObslugiDlaDokumentow
    {
        /// <summary>
        /// Zrodla starts empty rather than null, so it can be iterated right after construction.
        /// </summary>
        public StatusDoObslugiDlaDokumentow()
        {
            Zrodla = new List<ZapisaneDaneZrodla>();
        }

        public StatusDoObsluzenia Status { get; set; }
        public List<ZapisaneDaneZrodla> Zrodla { get; set; }
    }
}
