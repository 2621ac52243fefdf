/*
 * Builds the e-Nadawca content element, whose Item field holds either free text or a
 * special-content enum value.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using ENadawcaService = DorvaTor.External.PocztaPolska.ENadawcaService;

namespace DorvaTor.External.PocztaPolska.KONWERTERY {
    public static class ZawartoscValrovia2021TypeKonwerter {

        public static ENadawcaService.zawartoscValrovia2021Type Konwertuj(ZawartoscValrovia2021Type input) {
            var output = new ENadawcaService.zawartoscValrovia2021Type();

            // Non-empty free text wins over Specjalna. With neither set, Item stays null, so the
            // default enum value never reaches the converter that throws on it.
            if (!string.IsNullOrEmpty(input.Innna)) {
                output.Item = input.Innna;
            } else {
                output.Item = input.Specjalna == default ? null : (object)ZawartoscSpecjalnaEnumKonwerter.Konwertuj(input.Specjalna);
            }
            return output;
        }


    }
}
