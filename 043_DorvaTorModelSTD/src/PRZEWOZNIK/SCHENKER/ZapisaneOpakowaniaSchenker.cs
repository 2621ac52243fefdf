using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    /// <summary>
    /// Opakowania Schenker zapisane w ustawieniach profilu; z nich budowany jest
    /// SlownikOpakowanSchenker.
    /// </summary>
    [Serializable]
    public class ZapisaneOpakowaniaSchenker
    {
        public ZapisaneOpakowaniaSchenker()
        {
            Opakowania = new List<OpakowanieSchenker>();
        }

        public List<OpakowanieSchenker> Opakowania { get; set; }
    }
}
