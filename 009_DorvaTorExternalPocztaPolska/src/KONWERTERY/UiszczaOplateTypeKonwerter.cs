/*
 * Maps the model's fee payer onto the service enum. Brak gets no value of its own on the service
 * side.
 */
namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
    using System;
    internal static class UiszczaOplateTypeKonwerter
    {
        /// <summary>
        /// Unlike the other converters this method is named Konwerter, so callers must use that
        /// name.
        /// </summary>
        public static ENadawcaService.uiszczaOplateType Konwerter(UiszczaOplateType uiszcza)
        {
            switch(uiszcza)
            {
                case UiszczaOplateType.ADRESAT: return ENadawcaService.uiszczaOplateType.ADRESAT;
                case UiszczaOplateType.NADAWCA: return ENadawcaService.uiszczaOplateType.NADAWCA;
                // Brak is sent as NADAWCA, so leaving the payer unset puts NADAWCA in the request.
                case UiszczaOplateType.Brak: return ENadawcaService.uiszczaOplateType.NADAWCA;
                default:
                    throw new NotImplementedException(string.Format("Brak metody konwersji uiszającego: {0}", uiszcza));
            }
        }
    }
}
