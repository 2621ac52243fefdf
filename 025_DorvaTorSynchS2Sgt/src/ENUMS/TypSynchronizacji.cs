namespace DorvaTor.Synch.S2Sgt.ENUMS {

    /// <summary>
    /// Dostępne typy synchronizacji.
    /// </summary>
    public enum TypSynchronizacji {

        /// <summary>
        /// Synchronizacja kolejnych dokumentów wstępnych (ZS/PA/ZK) w Subiekcie GT
        /// </summary>
        SubiektGtDokumentWstepny = 1,

        /// <summary>
        /// Synchronizaja dokumentu wstępnego (ZS/PA/ZK) do końcowego (FS/RA/PZ) w Subiekcie GT
        /// </summary>
        SubiektGtDokumentKoncowy = 2,

        /// <summary>
        /// Synchronizaja dokumentu wstępnego (ZS/PA/ZK) do końcowego (FS/RA/PZ) w Subiekcie GT wygenerowanego poza Sello Desktopem
        /// </summary>
        SubiektGtDokumentKoncowyPozaSello = 3,
        

    }

}
