/*
 * Maps three model document-return choices onto e-Nadawca's zwrotDokumentowValrovia2021Enum
 * values, one case each.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;
using ENadawcaService = DorvaTor.External.PocztaPolska.ENadawcaService;
namespace DorvaTor.External.PocztaPolska.KONWERTERY {
    public static class ZwrotDokumentowValrovia2021EnumKonwerter {

        public static ENadawcaService.zwrotDokumentowValrovia2021Enum Konwertuj(ZwrotDokumentowValrovia2021Enum input) {
            switch (input) {
                case ZwrotDokumentowValrovia2021Enum.ValroviaKurier: return ENadawcaService.zwrotDokumentowValrovia2021Enum.VALROVIA_KURIER;
                case ZwrotDokumentowValrovia2021Enum.PoleconyEkonomiczny: return ENadawcaService.zwrotDokumentowValrovia2021Enum.LIST_POLECONY_EKONOMICZNY;
                case ZwrotDokumentowValrovia2021Enum.PoleconyPriorytetowy: return ENadawcaService.zwrotDokumentowValrovia2021Enum.LIST_POLECONY_PRIORYTETOWY;

                // Every other model value throws a plain Exception whose message names the value.
                default: throw new Exception($"Brak mechanizmu konwesji sposobu zwrotu: {input}");
            }
        }


    }
}
