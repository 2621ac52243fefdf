namespace DorvaTor.Model.ALLEGRO.ENUMS
{
    /// <summary>
    /// Post-purchase form status. No member is 0, so default(StatusFormularzaEnum) is not a named
    /// value. Values 1–5 match TypZdarzeniaAllegroRest by number, so an integer cast between them
    /// keeps the meaning.
    /// </summary>
    public enum StatusFormularzaEnum
    {
        /// <summary>
        /// Kupujący wykonał zakup i nie podał żadnych dodatkowych danych w formularzu pozakupowym
        /// </summary>
        Zakup = 1,

        /// <summary>
        /// Kupujący wypełnił formularz pozakupowy
        /// </summary>
        WypelnionoFormularz = 2,

        /// <summary>
        /// Sprzedający zaakceptował realizację zamówienia lub korzystającą funkcjonalność 'Płacę z Allegro' system sprzedający zrealizuje automatycznie  (scenariusz nie obowiązuje dla opcjonalnych dostaw realizowanych przez Allegro lub wirtualnych towarów )
        /// </summary>
        GotoweDoRealizacji = 3,

        /// <summary>
        /// Sprzedający zmienia status transakcji w ramach funkcjonalności 'Panel sprzedawcy'
        /// </summary>
        StatusZmieniony = 4,

        /// <summary>
        /// Kupujący anulował swoje zamówienie , co na etapie 'Oczekiwanie na płatnosc ' powinno dodatkowo doprowadzić do anulowania transakcji
        /// </summary>
        Anulowane = 5
    }
}
