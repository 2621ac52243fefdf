using System.Collections.Generic;
using DorvaTor.Synch.S2Sgt.MODEL;

namespace DorvaTor.Synch.S2Sgt.INTERFEJSY {
    /// <summary>
    /// Saves actions for a transaction already in history, identified by its long id; the bool
    /// reports the outcome.
    /// </summary>
    public interface IHistoriaZapiszAkcje {
        /// <summary>
        /// Zapisuje w historii spisaną listę akcji synchonizacji. 
        /// </summary>
        /// <param name="akcje">lista akcji do zapisu.</param>
        bool ZapiszAkcje(long idZapisanejTransakcji, List<AkcjaSynchronizacjiZapis> akcje);
    }
}
