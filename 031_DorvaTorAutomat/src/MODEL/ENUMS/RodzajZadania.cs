using System.ComponentModel;

namespace DorvaTor.Automat.MODEL.ENUMS
{
    /// <summary>
    /// Values are explicit and persisted as int, so never renumber or reuse one; add new kinds
    /// after 10. The Description text is what users see, while the member name stays fixed in code.
    /// Each Subiekt, WAPRO Mag and PP Etykieta member passes statuses to a different target, so
    /// those members are separate kinds rather than variants of one job.
    /// </summary>
    public enum RodzajZadania:int
    {
        /// <summary>
        /// Aktualizacja statusów logistycznych
        /// </summary>
        [Description("Aktualizacja statusów logistycznych")]
        AktualizacjaStatusowLogistycznych = 1,
        /// <summary>
        /// Przeniesienie statusu SGT
        /// </summary>
        [Description("Subiekt GT - przeniesienie statusów do dokumentu")]
        SubiektGtPrzeniesienieStatusu=2,
        /// <summary>
        /// Aktualizacja punktów odbioru Orlen Paczka
        /// </summary>
        [Description("Aktualizacja punktów odbioru Orlen Paczka")]
        OrlenPaczkaAktualizacjaPunktow = 3,
        /// <summary>
        /// Aktualizacja placówek Poczty Polskiej
        /// </summary>
        [Description("Aktualizacja placówek Poczty Polskiej")]
        PocztaPolskaAktualizacjaPlacowek = 4,
        /// <summary>
        /// Czyszczenie bazy
        /// </summary>
        [Description("Czyszczenie bazy")]
        CzyszczenieBazy = 5,
        /// <summary>
        /// Przeniesienie statusu SGT - DokWyd
        /// </summary>
        [Description("Subiekt GT - przekazanie statusu wydania")]
        SubiektGtStatusWydania = 6,
        /// <summary>
        /// Przeniesienie statusu SNX
        /// </summary>
        [Description("Subiekt nexo - przekazanie statusu wydania")]
        SubiektNexoPrzeniesienieStatusu = 7,
        /// <summary>
        /// Import dokumentów
        /// </summary>
        [Description("Import dokumentów wydań / przyjęć")]
        ImportDokumentowDoMagazynu = 8,
        /// <summary>
        /// Przeniesienie statusu WFmag
        /// </summary>
        [Description("WAPRO Mag- przeniesienie statusu")]
        WfMagPrzeniesienieStatusu = 9,
        /// <summary>
        /// Przeniesienie statusów PP Etykieta
        /// </summary>
        [Description("PP Etykieta - przeniesienie statusów")]
        EtykietaPrzeniesienieStatusow = 10,
    }
}
