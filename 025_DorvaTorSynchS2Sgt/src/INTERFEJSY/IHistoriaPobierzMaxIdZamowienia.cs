namespace DorvaTor.Synch.S2Sgt.INTERFEJSY {
    /// <summary>
    /// Read-only history contract returning, as a long, the highest order ID already handled.
    /// </summary>
    public interface IHistoriaPobierzMaxIdZamowienia {
        /// <summary>
        /// Pobiera z historii bazy danych wartość maksymalnego ID obsłużonego Zamówienia.
        /// </summary>
        long PobierzMaxIdZamowienia();
    }
}
