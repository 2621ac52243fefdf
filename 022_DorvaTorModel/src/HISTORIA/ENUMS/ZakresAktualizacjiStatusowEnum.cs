/*
 * Scope choices with Description captions; Wszystko at 0 is the default, and its caption is not
 * the member name.
 */
using System.ComponentModel;

namespace DorvaTor.Model.HISTORIA.ENUMS
{
    public enum ZakresAktualizacjiStatusowEnum
    {
        [Description("Wszystkie")]
        Wszystko = 0,
        [Description("Dla zakresu dat")]
        ZZakresu = 1,
        [Description("Zaznaczone")]
        Zaznaczone = 2
    }
}
