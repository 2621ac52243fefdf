namespace DorvaTor.Model.ALLEGRO.ENUMS
{
    /// <summary>
    /// Events without the Rest suffix. Numbers 1–4 mean different things than the same numbers in
    /// TypZdarzeniaAllegroRest, e.g. 3 is cancelling here but ready-to-ship there. Never cast
    /// between the two.
    /// </summary>
    public enum TypZdarzeniaAllegro
    {
        /// <summary>
        /// UTWORZONO NOWY AKT KUPNA/SPRZEDAZY
        ///  Powyższa operacja obejmuje składanie (utworzenie) nowych zleceń kupna/sprzedaży, także przez klientów, którzy nie są zalogowani na Allegro (zakupy bez rejestracji)
        /// </summary>
        UtowrzenieAktu = 1,
        /// <summary>
        /// UTWORZONO TRANSAKCJĘ Z AKTU
        /// Operacja Utowrzko akt kupna/sprzedaży,ale nie tworzy się nowych zleceń składa się jedynie deklarację kupna przez istniejącą transakcję
        /// </summary>
        UtworzenieTransakcji = 2,
        /// <summary>
        /// ANULOWANIE TRANSAKCJI
        /// Operacja powoduje anulowanię operacji kupna/srzedaży
        /// </summary>
        AnulowanieTransakcji = 3,
        /// <summary>
        /// OPŁACENIE TRANSAKCJI
        /// Operacja powoduje wykrycie wpłaty za transakcje przez system
        /// </summary>
        OplacenieTransakcji = 4
    }
}
