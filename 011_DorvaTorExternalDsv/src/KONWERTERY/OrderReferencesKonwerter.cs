/*
 * Turns the DSV reference list into an array of order reference DTOs, copying each number and
 * mapping its type by name onto the outgoing enum. A null or empty input gives an empty array,
 * null entries are skipped, and an unmapped type throws.
 */
using DorvaTor.External.Dsv.MODEL;
using DorvaTor.External.Dsv.MODEL.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Dsv.KONWERTERY
{
    public class OrderReferencesKonwerter
    {
        public static OrderReferenceDto[] Go(List<ReferencjaDsv> referencje)
        {
            // Returning early means callers always get an array, never null, even when references
            // are absent.
            if (referencje is null || !referencje.Any())
            {
                return new OrderReferenceDto[] { };
            }

            var refs = new List<OrderReferenceDto>();

            foreach (var r in referencje)
            {
                // Null entries are dropped, so the result can be shorter than the input. For
                // example, [A, null, B] yields two DTOs, still in order A then B.
                if (r != null)
                {
                    var rf = Konwertuj(r);
                    refs.Add(rf);
                }
            }

            return refs.ToArray();
        }

        /// <summary>
        /// The referencja passed in must be non-null. Go guarantees this, but direct callers of
        /// this public overload must check it themselves.
        /// </summary>
        public static OrderReferenceDto Konwertuj(ReferencjaDsv referencja)
        {
            return new OrderReferenceDto
            {
                number = referencja.Numer,
                type = Konwertuj(referencja.Typ),
            };
        }

        private static OrderReferenceTypeEnum Konwertuj(Model.PRZEWOZNIK.DSV.ENUMS.TypReferencjiDsvEnum typ)
        {
            switch (typ)
            {
                case Model.PRZEWOZNIK.DSV.ENUMS.TypReferencjiDsvEnum.INVOICING_REFERENCE:
                    return OrderReferenceTypeEnum.INVOICING_REFERENCE;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypReferencjiDsvEnum.ORDER_NUMBER:
                    return OrderReferenceTypeEnum.ORDER_NUMBER;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypReferencjiDsvEnum.SHIPPER_REFERENCE:
                    return OrderReferenceTypeEnum.SHIPPER_REFERENCE;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypReferencjiDsvEnum.CONSIGNEE_REFERENCE:
                    return OrderReferenceTypeEnum.CONSIGNEE_REFERENCE;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypReferencjiDsvEnum.OTHER:
                    return OrderReferenceTypeEnum.OTHER;
                // Reached for any value outside the five listed, such as an integer cast into the
                // enum. The exception aborts conversion of the whole reference list.
                default:
                    throw new InvalidOperationException($"Brak możliwości konwersji typu referencji: {typ}");
            }
        }
    }
}
