/*
 * Lists the kinds of synchronization action; members after the first take consecutive values, so
 * inserting one shifts every later number.
 */
namespace DorvaTor.Synch.S2Sgt.ENUMS {
    public enum TypAkcjiSynchronizacji {

        /// <summary>
        /// Numbering starts at 1, so a default zero value matches no action.
        /// </summary>
        SkopiowanieNotatek = 1,
        SkopiowanieDanychTransakcji,
        UstalenieSposobuDostawy,
        ZmianaKategorii,
        WyznaczenieTypuDokumentuKoncowego,
        PrzeniesieniePlatnosci,
        UstawienieTerminuRealizacji,
        ZmianaKategoriiDlaWiadomosci,
        ZmianaKategoriiValrelioBlad,
        SprawdzStanMontuj,
        WyznaczenieTypuDokumentuKoncowegoTekst, 
        WydrukDokumentu,
    }
}
