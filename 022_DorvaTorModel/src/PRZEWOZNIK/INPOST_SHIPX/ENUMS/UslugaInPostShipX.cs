/*
 * Service types with display text; numbering is implicit, from Brak at 0 to globkurier at 15, so
 * inserting or reordering members changes the numbers of all that follow.
 */
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS
{
    public enum UslugaInPostShipX
    {
        /// <summary>
        /// Brak is the default and the only member without a Description attribute, so reading its
        /// display text finds none.
        /// </summary>
        Brak,
        [Description("Paczkomatowa")] PaczkomatyStandard,
        [Description("Podaj dalej")] PaczkomatyPassThru,
        [Description("Paczkomatowa (allegro)")] PaczkomatyAllegro,
        [Description("MiniPaczka (allegro)")] PoleconyAllegro,
        [Description("Kurierska (allegro)")] KurierAllegro,
        [Description("Paletowa")] KurierPaletaStandard,
        [Description("Kurierska")] KurierStandard,
        [Description("Kurierska do 10")] KurierExpres10,
        [Description("Kurierska do 12")] KurierExpres12,
        [Description("Kurierska do 17")] kurierExpres17,
        [Description("Kurierska lokalna")] KurierLokalnyStandard,
        [Description("Kurierska lokalna ekspresowa")] KurierLokalnyExpres,
        [Description("Kurierska lokalna super expres")] KurierLokalnySuperExpres,
        [Description("E-commerce")] ecommerce,
        [Description("GlobKurier")] globkurier
    }
}
