/*
 * Lists application modules, each tagged with a System.ComponentModel Description caption.
 */
using System.ComponentModel;

namespace DorvaTor.Model.COMON.ENUMS
{
    public enum ModulAplikacji
    {
        [Description("")]
        Brak = 0,
        /// <summary>
        /// Ogolne is 2 and SubiektGt is 1, so declaration order differs from value order.
        /// </summary>
        [Description("OGÓLNE")]
        Ogolne = 2,
        [Description("SUBIEKT GT")]
        SubiektGt = 1,
        [Description("SUBIEKT NEXO")]
        SubiektNexo = 500,
        [Description("SUBIEKT GT MAGAZYN")]
        SubiektGtMagazyn = 4400,
        [Description("SUBIEKT NEXO MAGAZYN")]
        SubiektNexoMagazyn = 5100
    }
}
