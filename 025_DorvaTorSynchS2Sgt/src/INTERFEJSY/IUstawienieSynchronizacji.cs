namespace DorvaTor.Synch.S2Sgt.INTERFEJSY {
    /// <summary>
    /// The setting's identifier is held as a string, not as a System.Guid value.
    /// </summary>
    public interface IUstawienieSynchronizacji {
        /// <summary>
        /// Identyfikator GUID konkretnego ustawienia synchronizacji.
        /// </summary>
        string Guid { get; set; }
    }
}
