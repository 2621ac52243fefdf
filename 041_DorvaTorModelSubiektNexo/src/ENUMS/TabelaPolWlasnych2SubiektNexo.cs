/*
 * Numbers four table members from 1 to 4, each with a Description attribute; a default zero value
 * matches none of them.
 */
using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.ENUMS
{
    public enum TabelaPolWlasnych2SubiektNexo
    {
        [Description("Dokumenty sprzedaży")]
        Dokumenty_PolaWlasneDokumentDS_Adv2 = 1,
        [Description("Wydania zewnętrzne")]
        Dokumenty_PolaWlasneDokumentWZ_Adv2 = 2,
        [Description("Zamówienia klienta")]
        Dokumenty_PolaWlasneDokumentZK_Adv2 = 3,
        [Description("Rozchód wewnętrzny")]
        Dokumenty_PolaWlasneDokumentRW_Adv2 = 4,
    }
}
