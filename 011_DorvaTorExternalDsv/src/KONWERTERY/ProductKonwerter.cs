/*
 * Builds the product DTO by mapping the DSV product name onto the outgoing enum, leaving the
 * product parameters null. An unmapped product throws InvalidOperationException.
 */
using DorvaTor.External.Dsv.MODEL;
using DorvaTor.External.Dsv.MODEL.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using System;

namespace DorvaTor.External.Dsv.KONWERTERY
{
    public static class ProductKonwerter
    {
        public static ProductDto Go(ProduktDsv produkt)
        {
            return new ProductDto
            {
                name = Konwertuj(produkt.Nazwa),
                @params = null,
            };
        }

        private static ProductEnum Konwertuj(Model.PRZEWOZNIK.DSV.ENUMS.ProduktDsvEnum nazwa)
        {
            switch (nazwa)
            {
                case Model.PRZEWOZNIK.DSV.ENUMS.ProduktDsvEnum.Road:
                    return ProductEnum.Road;
                case Model.PRZEWOZNIK.DSV.ENUMS.ProduktDsvEnum.Air:
                    return ProductEnum.Air;
                case Model.PRZEWOZNIK.DSV.ENUMS.ProduktDsvEnum.Sea:
                    return ProductEnum.Sea;
                // This is the one case that does not map by identical name: FEDEX is sent as Air.
                case Model.PRZEWOZNIK.DSV.ENUMS.ProduktDsvEnum.FEDEX:
                    return ProductEnum.Air;
                default:
                    throw new InvalidOperationException($"Brak metody konwersji typu produktu: {nazwa}");
            }
        }
    }
}
