/*
 * Numbers four table members from 1 to 4 with Description attributes;
 * TabelaPolWlasnych2SubiektNexo repeats the numbers and texts under names ending _Adv2.
 */
using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.ENUMS
{
    public enum TabelaPolWlasnychSubiektNexo
    {
        [Description("Dokumenty sprzedaży")]
        Dokumenty_PolaWlasneDokumentDS_Adv = 1,
        [Description("Wydania zewnętrzne")]
        Dokumenty_PolaWlasneDokumentWZ_Adv = 2,
        [Description("Zamówienia klienta")]
        Dokumenty_PolaWlasneDokumentZK_Adv = 3,
        [Description("Rozchód wewnętrzny")]
        Dokumenty_PolaWlasneDokumentRW_Adv = 4,
    }
}
