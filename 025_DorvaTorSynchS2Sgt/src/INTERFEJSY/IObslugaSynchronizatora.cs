using DorvaTor.Synch.S2Sgt.ENUMS;
using System;

namespace DorvaTor.Synch.S2Sgt.INTERFEJSY {

    /// <summary>
    /// Zachowanie Obsługi Synchronizatora.
    /// </summary>
    public interface IObslugaSynchronizatora {

        /// <summary>
        /// Raised after the synchronisation is started; the plain EventHandler signature carries no
        /// sync-specific data, so listeners must query state themselves.
        /// </summary>
        event EventHandler Uruchomiono;
        /// <summary>
        /// Raised after the synchronisation is stopped, with the same plain EventHandler signature
        /// as the start event, so both can share handler code.
        /// </summary>
        event EventHandler Zatrzymano;

        /// <summary>
        /// Uruchamia proces synchronizacji.
        /// </summary>
        void Uruchom();

        /// <summary>
        /// Zatrzymuje proces synchronizacji.
        /// </summary>
        void Zatrzymaj();

        /// <summary>
        /// Wykonuje ponownie akcję wybraną z Historii transakcji.
        /// </summary>
        /// <param name="wybranaTransakcjaId">Identyfikator wewnętrzny transakcji w sello</param>
        /// <param name="wybranaTransakcjaIdTransakcji">Identyfikator transakcji w bazie historii</param>
        /// <param name="wybranaAkcjaTyp">Typ akcji synchronizacji</param>
        /// <param name="wybranaAkcjaGuid">Identyfikator konkretnej akcji synchronizacji</param>
        bool PowtorzAkcje(long wybranaTransakcjaIdTransakcji, long wybranaTransakcjaId, TypAkcjiSynchronizacji wybranaAkcjaTyp, string wybranaAkcjaGuid);
        
        /// <summary>
        /// Wykonuje ponownie cały proces synchronizacji z transakcji.
        /// </summary>
        bool SynchronizujDokument(string numerDokumentu);
    }
}
