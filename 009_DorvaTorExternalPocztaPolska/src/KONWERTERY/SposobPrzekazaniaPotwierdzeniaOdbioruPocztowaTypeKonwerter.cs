/*
 * Maps the model's postal return-receipt method onto the ENadawcaService member of the same name,
 * one return per case. Five values are handled, among them PACZKA_EKSTRA_24, which the courier
 * converter above has no case for.
 */
namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    using System;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
    internal class SposobPrzekazaniaPotwierdzeniaOdbioruPocztowaTypeKonwerter
    {
        public static DorvaTor.External.PocztaPolska.ENadawcaService.sposobPrzekazaniaPotwierdzeniaOdbioruPocztowaType Konwertuj(SposobPrzekazaniaPotwierdzeniaOdbioruPocztowaType sposob)
        {
            switch (sposob)
            {
                case SposobPrzekazaniaPotwierdzeniaOdbioruPocztowaType.EKSPRES24: return ENadawcaService.sposobPrzekazaniaPotwierdzeniaOdbioruPocztowaType.EKSPRES24;
                case SposobPrzekazaniaPotwierdzeniaOdbioruPocztowaType.PACZKA_EKSTRA_24: return ENadawcaService.sposobPrzekazaniaPotwierdzeniaOdbioruPocztowaType.PACZKA_EKSTRA_24;
                case SposobPrzekazaniaPotwierdzeniaOdbioruPocztowaType.PACZKA_24: return ENadawcaService.sposobPrzekazaniaPotwierdzeniaOdbioruPocztowaType.PACZKA_24;
                case SposobPrzekazaniaPotwierdzeniaOdbioruPocztowaType.PACZKA_48: return ENadawcaService.sposobPrzekazaniaPotwierdzeniaOdbioruPocztowaType.PACZKA_48;
                case SposobPrzekazaniaPotwierdzeniaOdbioruPocztowaType.LIST_ZWYKLY_PRIORYTETOWY: return ENadawcaService.sposobPrzekazaniaPotwierdzeniaOdbioruPocztowaType.LIST_ZWYKLY_PRIORYTETOWY;
                // Any other value throws NotImplementedException with the value in its message.
                // That includes the courier-only MIEJSKI and BEZPOSREDNI names and undefined
                // integers, and there is no fallback method.
                default:
                    throw new NotImplementedException(string.Format("Brak metody konwersji sposobu: {0}", sposob));
            }
        }
    }
}
