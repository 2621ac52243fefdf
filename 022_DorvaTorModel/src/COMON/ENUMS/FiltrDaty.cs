namespace DorvaTor.Model.COMON.ENUMS
{
    /// <summary>
    /// The fixed periods use their day counts as values (Wczoraj = 1, Tydzien = 7, Miesiac = 30,
    /// DwaMiesiace = 60). Wszystkie, ZakresDat and OdWybranej take 61–63, above every day count.
    /// </summary>
    public enum FiltrDaty
    {
        /// <summary>
        /// Filtr dla dzisiejszych ekportów
        /// </summary>
        Dzisiaj = 0,
        /// <summary>
        /// Filtr z okresem od wczoraj
        /// </summary>
        Wczoraj = 1,
        /// <summary>
        /// Filtr z okresem od 3 dni
        /// </summary>
        Z3Dni = 3,
        /// <summary>
        /// Filtr z okresem od tygdnia
        /// </summary>
        Tydzien = 7,
        /// <summary>
        /// Filtr z okresem od miesiąca
        /// </summary>
        Miesiac = 30,
        /// <summary>
        /// Filtr z okresem od dwóch miesięcy
        /// </summary>
        DwaMiesiace = 60,
        /// <summary>
        /// Filtr bez okresu
        /// </summary>
        Wszystkie = 61,
        /// <summary>
        /// Filtr z zadanym okresem, okresem zarządza użytkownik
        /// </summary>
        ZakresDat = 62,        
        /// <summary>
        /// Filtr z zadanym okresem, okresem zarządza użytkownik
        /// </summary>
        OdWybranej = 63
    }
}
