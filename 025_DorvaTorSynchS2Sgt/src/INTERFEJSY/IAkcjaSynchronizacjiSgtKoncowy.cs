using DorvaTor.SELLO.MODEL;
using DorvaTor.Synch.S2Sgt.MODEL;

namespace DorvaTor.Synch.S2Sgt.INTERFEJSY {

    /// <summary>
    /// Zachowanie się obiektu wykonującego akcję synchronizacji kończącą procedurę w Subiekcie GT.
    /// </summary>
    public interface IAkcjaSynchronizacjiSgtKoncowy {

        /// <summary>
        /// Wykonuje akcję synchronizacji na podanym obiekcie transakcji do konretnego dokumentu wstępnego Subiekta GT.
        /// </summary>
        StanOperacji Wykonaj(TransakcjaSello transakcja, DokumentNaPodstawieSello dokument);
    }

}
