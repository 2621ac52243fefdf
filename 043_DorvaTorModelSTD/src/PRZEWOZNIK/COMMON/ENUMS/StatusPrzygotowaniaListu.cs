namespace DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS
{
    /// <summary>
    /// Informuje o tm czy przetwarzanie danych dla listu zakończyło się powodzeniem 
    /// </summary>
    public enum StatusPrzygotowaniaListu
    {
        //przygotowanie listu napotkało nieokreślowny bład
        Blad = 0,
        //przygotowanie list zakończone powodzeniem bez błędi pobrania numeru
        PrzygotowanoList = 1,

        //stan powstaje gdy podczas przygotowania do wysyki napotkano błąd komunikacyjny
        BladKomunikacyjny = 2,
        //stan powstaje gdy podczas przygotowania do wysyki napotkano błąd dany bład powoduje ze nie można przekazać danych do wyslki
        BladLogikiBiznesowej = 3,
        //stan powstaje gdy podczas przygotowania do wysyki napotkano błąd pobrania numeru
        PrzygotowanoListBladPobrania = 4,

        /// <summary>
        /// Identyfikował czy przerwano ręcznie procedure przygotowania
        /// </summary>
        AnulowanePrzezUzytkownika = 5,

        /// <summary>
        /// Values 6 and 7 follow the numbered states above; keep them fixed because the numbers may
        /// be stored.
        /// </summary>
        WeryfikacjaWewnetrzna = 6,
        ZarejestrowanoListBrakNumeru = 7,

        /// <summary>
        /// The list was registered and its thermal label came with it, so no separate label
        /// download follows.
        /// </summary>
        TylkoEtykietaTermiczna = 8,

        /// <summary>
        /// The service took the shipment into its queue; it is saved as the prepared one is.
        /// </summary>
        OczekujaceNaPodjecie = 9

    }
}
