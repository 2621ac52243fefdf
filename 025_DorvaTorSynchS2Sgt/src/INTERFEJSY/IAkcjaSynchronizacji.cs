using DorvaTor.SELLO.MODEL;

namespace DorvaTor.Synch.S2Sgt.INTERFEJSY {

    /// <summary>
    /// Zachowanie się obiektu wykonującego akcję synchronizacji.
    /// </summary>
    public interface IAkcjaSynchronizacji {

        /// <summary>
        /// Wykonuje akcję synchronizacji na podanym obiekcie transakcji.
        /// </summary>
        StanOperacji Wykonaj(TransakcjaSello transakcja);
    }

}
