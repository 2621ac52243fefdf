/*
 * Special contents kinds with Polish display text in Description attributes; Brak is 0, the
 * default, and every member has a Description.
 */
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum ZawartoscSpecjalnaEnum
    {
        [Description("Brak")]Brak,
        [Description("Owady")] Owady,
        [Description("Płyny lub gazy")] PlynyLubGazy,
        [Description("Przedmioty łatwo tłukące się i szkło")] Szklo,
        [Description("Rzeczy łamliwe i kruche")] Lamliwe,
        [Description("Żywe ptaki")] Ptaki,
        [Description("Żywe rośliny")] Rosliny
    }
}
