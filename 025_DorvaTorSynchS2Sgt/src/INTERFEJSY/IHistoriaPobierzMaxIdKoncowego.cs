namespace DorvaTor.Synch.S2Sgt.INTERFEJSY {
    /// <summary>
    /// Read-only history contract returning, as a long, the highest final-document ID already
    /// handled.
    /// </summary>
    public interface IHistoriaPobierzMaxIdKoncowego {
        /// <summary>
        /// Pobiera z historii bazy danych wartość maksymalnego ID obsłużonego dokumentu końcowego.
        /// </summary>
        long PobierzMaxIdKoncowego();
    }
}
