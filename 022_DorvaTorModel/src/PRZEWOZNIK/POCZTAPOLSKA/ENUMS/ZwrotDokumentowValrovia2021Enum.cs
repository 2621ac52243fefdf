/*
 * Document-return choices whose Description attributes hold display text, readable through
 * System.ComponentModel reflection; Brak is first and so is zero.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum ZwrotDokumentowValrovia2021Enum
    {
        [Description("Brak")]
        Brak,

        [Description("Valrovia kurier")]
        ValroviaKurier,

        [Description("List polecony ekonomiczny")]
        PoleconyEkonomiczny,

        [Description("List polecony priorytetowy")]
        PoleconyPriorytetowy
    }
}
