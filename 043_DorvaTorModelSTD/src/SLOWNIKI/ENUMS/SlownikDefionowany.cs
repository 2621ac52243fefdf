/*
 * Identifies predefined dictionaries by explicit numbers from 100 to 131, so the value, not the
 * member order, is what names a dictionary; IPobieranieSlownikaCore takes these to fetch
 * dictionary values.
 */
namespace DorvaTor.ModelSTD.SLOWNIKI.ENUMS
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
        RodzajPriorytetu = 107,
        /// <summary>
        /// Value 108 is not assigned: the numbering jumps from 107 to 109 here, so a stored 108
        /// maps to no member.
        /// </summary>
        RodzajStatusuListu = 109,
        RodzajDostawy = 110,
        RodzajStatusuDostawy = 111,
        SlownikKrajow = 112,
        SlownikStawekVat = 113,
        SlownikPaczek = 114,
        RodzajDokumentuBiblioteki = 115,
        OmnisellRodzajPaczki = 116,
        RodzajOpakowaniaPekaes = 117,
        SymbolLokalizacjiPekaes = 118,
        KodyJednManipulacyjnychGeis = 119,
        InnyPrzewoznicy = 120,
        RodzajPrzesylkiInnegoPrzewoznika = 121,
        RodzajPodpaczkiInnegoPrzewoznika = 122,
        StanowiskoPracy = 123,
        WykluczeniaKodowPocztowych = 124,
        RodzajeOpakowan = 125,
        RodzajOpakowaniaDoRodzajuPaczki = 126,
        RodzajOpakowaniaSchenker = 127,
        ScenariuszKompletacji = 128,
        RodzajOpakowaniaRaben = 129,
        TypTowaruRaben = 130,
        IncotermsRaben = 131
    }
}
