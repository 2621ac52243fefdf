using DorvaTor.Synch.S2Sgt.MODEL;

namespace DorvaTor.Synch.S2Sgt.INTERFEJSY {
    /// <summary>
    /// Returns the saved transaction's identifier as an int, although action saving takes that id
    /// as a long.
    /// </summary>
    public interface IHistoriaZapiszTransakcje {
        /// <summary>
        /// Zapisuje w historii obiekt transakcji synchronizacji. 
        /// </summary>
        int ZapiszTransakcje(SynchronizowanaTransakcjaZapis transakcja);
    }
}
