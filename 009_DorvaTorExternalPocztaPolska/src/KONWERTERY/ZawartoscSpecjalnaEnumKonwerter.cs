/*
 * Translates the model's special-content enum into the e-Nadawca enum, one case per handled value.
 * Several model names map to longer service names, such as Szklo to
 * PRZEDMIOTY_LATWO_TLUKACE_SIE_I_SZKLO.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;
using ENadawcaService = DorvaTor.External.PocztaPolska.ENadawcaService;
namespace DorvaTor.External.PocztaPolska.KONWERTERY {
    public static class ZawartoscSpecjalnaEnumKonwerter {

        /// <summary>
        /// Every value not listed below throws, including the enum default. This means callers must
        /// filter the default out first, as ZawartoscValrovia2021TypeKonwerter does.
        /// </summary>
        public static ENadawcaService.zawartoscSpecjalnaEnum Konwertuj(ZawartoscSpecjalnaEnum input) {
            // The six model values map one to one. A new model member needs a case here, or
            // converting it throws a plain Exception naming the value.
            switch (input) {
                case ZawartoscSpecjalnaEnum.Owady: return ENadawcaService.zawartoscSpecjalnaEnum.OWADY;
                case ZawartoscSpecjalnaEnum.Lamliwe: return ENadawcaService.zawartoscSpecjalnaEnum.RZECZY_LAMLIWE_I_KRUCHE;
                case ZawartoscSpecjalnaEnum.Ptaki: return ENadawcaService.zawartoscSpecjalnaEnum.ZYWE_PTAKI;
                case ZawartoscSpecjalnaEnum.Rosliny: return ENadawcaService.zawartoscSpecjalnaEnum.ZYWE_ROSLINY;
                case ZawartoscSpecjalnaEnum.Szklo: return ENadawcaService.zawartoscSpecjalnaEnum.PRZEDMIOTY_LATWO_TLUKACE_SIE_I_SZKLO;
                case ZawartoscSpecjalnaEnum.PlynyLubGazy: return ENadawcaService.zawartoscSpecjalnaEnum.PLYNY_LUB_GAZY;
                default: throw new Exception($"Brak mechanizmu konwersji zawartości specjalnej: {input}");
            }
        }

    }
}
