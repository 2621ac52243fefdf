/*
 * Numbers the defined dictionaries from 100 upward. Members without an explicit value take the
 * previous member's value plus one.
 */
namespace DorvaTor.Model.COMON.ENUMS
{
    public enum SlownikDefionowany
    {
        RodzajZlecenia = 100,
        RodzajPlatnosci = 101,
        RodzajUwagi = 102,
        RodzajStatusuZlecenia = 103,
        RodzajAsortymentu = 104,
        RodzajKontrahenta = 105,
        RodzajAdresu = 106,
        /// <summary>
        /// RodzajPriorytetu implicitly takes 107. RodzajStatusuListu then jumps to 109, leaving 108
        /// unused. Each later member counts on from there, ending with WykluczeniaKodowPocztowych
        /// at 124.
        /// </summary>
        RodzajPriorytetu,
        RodzajStatusuListu = 109,
        RodzajDostawy,
        RodzajStatusuDostawy,
        SlownikKrajow,
        SlownikStawekVat,
        SlownikPaczek,
        RodzajDokumentuBiblioteki,
        OmnisellRodzajPaczki,
        RodzajOpakowaniaPekaes,
        SymbolLokalizacjiPekaes,

        KodyJednManipulacyjnychGeis,

        InnyPrzewoznicy,
        RodzajPrzesylkiInnegoPrzewoznika,
        RodzajPodpaczkiInnegoPrzewoznika,

        StanowiskoPracy,
        WykluczeniaKodowPocztowych,	
    }
}
