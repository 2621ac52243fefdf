/*
 * Builds the payment DTO by mapping the DSV payment code by name onto the outgoing enum and
 * copying the location unchanged. An unmapped code throws InvalidOperationException.
 */
using DorvaTor.External.Dsv.MODEL;
using DorvaTor.External.Dsv.MODEL.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using System;

namespace DorvaTor.External.Dsv.KONWERTERY
{
    public static class PaymentKonwerter
    {
        /// <summary>
        /// platnosc must be non-null, because its Kod is read without a check.
        /// </summary>
        public static PaymentDto Go(PlatnoscDsv platnosc)
        {
            return new PaymentDto
            {
                code = Konwertuj(platnosc.Kod),
                location = platnosc.Lokacja
            };
        }

        /// <summary>
        /// Each of the fifteen listed codes maps to the outgoing member with the identical name;
        /// there is no translation between codes.
        /// </summary>
        private static PaymentCodeEnum Konwertuj(TypPlatnosciDsvEnum kod)
        {
            switch (kod)
            {
                case TypPlatnosciDsvEnum.EXW:
                    return PaymentCodeEnum.EXW;
                case TypPlatnosciDsvEnum.FCA:
                    return PaymentCodeEnum.FCA;
                case TypPlatnosciDsvEnum.CIP:
                    return PaymentCodeEnum.CIP;
                case TypPlatnosciDsvEnum.CPT:
                    return PaymentCodeEnum.CPT;
                case TypPlatnosciDsvEnum.DAF:
                    return PaymentCodeEnum.DAF;
                case TypPlatnosciDsvEnum.DES:
                    return PaymentCodeEnum.DES;
                case TypPlatnosciDsvEnum.DEQ:
                    return PaymentCodeEnum.DEQ;
                case TypPlatnosciDsvEnum.DDU:
                    return PaymentCodeEnum.DDU;
                case TypPlatnosciDsvEnum.DAT:
                    return PaymentCodeEnum.DAT;
                case TypPlatnosciDsvEnum.DDP:
                    return PaymentCodeEnum.DDP;
                case TypPlatnosciDsvEnum.FAS:
                    return PaymentCodeEnum.FAS;
                case TypPlatnosciDsvEnum.FOB:
                    return PaymentCodeEnum.FOB;
                case TypPlatnosciDsvEnum.CFR:
                    return PaymentCodeEnum.CFR;
                case TypPlatnosciDsvEnum.DAP:
                    return PaymentCodeEnum.DAP;
                case TypPlatnosciDsvEnum.CIF:
                    return PaymentCodeEnum.CIF;
                // Any value outside the fifteen listed codes throws, and the message shows the
                // unmatched code.
                default:
                    throw new InvalidOperationException($"Brak metody konwertującej kod płatności: {kod}");
            }
        }
    }
}
