namespace DorvaTor.Model.ALLEGRO.ENUMS
{
    /// <summary>
    /// Transaction state. Values are explicit, and the members marked unused still hold 2, 4 and 5.
    /// A new state given one of those numbers would compare equal to the old member.
    /// </summary>
    public enum StanTransakcji
    {
        NieZakonczona = 0,

        /// <summary>
        /// Oczekuje sie na opłacenie transakcji
        /// </summary>
        OczekujacaNaPlatnosc = 1,

        /// <summary>
        /// Nie stosowany
        /// </summary>
        DoOdbioruWlasnego = 2,

        /// <summary>
        /// Opłacona transakcja , oczekuje na pakowanie
        /// </summary>
        DoWysylki = 3,

        /// <summary>
        /// Nie stosowany
        /// </summary>
        Spakowano = 4,

        /// <summary>
        /// Nie stosowany
        /// </summary>
        ZProtokolem = 5,

        /// <summary>
        /// Zakonczona wysyłka
        /// </summary>
        Wyslano = 6,

        /// <summary>
        /// Bledny status
        /// </summary>
        Nierozpoznany = 7,

        /// <summary>
        /// Anulowana transakcja
        /// </summary>
        Anulowana = 8
    }
}
