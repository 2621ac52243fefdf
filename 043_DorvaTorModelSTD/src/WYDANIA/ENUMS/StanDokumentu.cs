/*
 * Document states with spaced integer codes and Polish display labels in Description attributes.
 * The codes leave gaps, for example 10 and 11, then 20, 25 and 30, up to 200, so a new member can
 * fit between existing ones without renumbering. IBazaDokumentowMagazynowych both filters
 * documents by these states and sets them.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.WYDANIA.ENUMS
{
    public enum StanDokumentu
    {
        /// <summary>
        /// Brak is 0, so it is the enum's default and also the default stan argument of
        /// PobierzDokumentyMagazynowe.
        /// </summary>
        [Description("Brak")]
        Brak = 0,
        [Description("Gotowe do wydania")]
        GotoweDoWydania = 10,
        [Description("Gotowe do rozłożenia")]
        GotoweDoRozlozenia = 11,

        [Description("Wydane na operatora")]
        WydaneNaOperatora = 20,
        [Description("Kompletowane")]
        Kompletowane = 25,

        [Description("Odłożone")]
        Odlozone = 30,

        [Description("Brak towaru")]
        BrakTowaru = 40,

        [Description("Rozbieżność")]
        Rozbieznosc = 41,

        [Description("Do spakowania")]
        DoSpakowania = 50,
        [Description("Do ponownej kompletacji")]
        DoPonownejKompletacji = 60,

        [Description("Skompletowane")]
        Skompletowane = 100,

        [Description("Towar rozłożony")]
        TowarRozlozony = 110,

        [Description("Czeka na pakowanie")]
        CzekaNaPakowanie = 120,

        [Description("Pakowane")]
        Pakowane = 130,

        [Description("Spakowane")]
        Spakowane = 140,

        [Description("Anulowane")]
        Anulowane = 200,
    }
}
