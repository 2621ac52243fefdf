/*
 * Converts the model's return settings into the e-Nadawca return type, giving null for null input.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;

namespace DorvaTor.External.PocztaPolska.KONWERTERY {
    class ZwrotTypeKonwerter {

        public static ENadawcaService.zwrotType Konwertuj(ZwrotType zZwrot) {
            if (zZwrot == null) return null;
            return new ENadawcaService.zwrotType() {
                traktowacValrelioPorzucona = zZwrot.TraktowacValrelioPorzucona,
                traktowacValrelioPorzuconaSpecified = zZwrot.TraktowacValrelioPorzucona,
                zwrotPoLiczbieDni = zZwrot.PoLiczbieDni,
                zwrotPoLiczbieDniSpecified = true,
                sposobZwrotu = SposobZwrotuTypeKonwerter.Konwertuj(zZwrot.SposobZwrotu),
                sposobZwrotuSpecified = true
            };
        }

    }
}
