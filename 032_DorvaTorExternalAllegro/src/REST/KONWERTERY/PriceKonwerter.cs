/*
 * Converts a REST price to KwotaAllegro and returns null for a null price. The amount uses the
 * invariant culture, so the text "12.50" gives 12.50 on any machine, and the currency is copied
 * unchanged.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.External.Allegro.REST.MODEL;
using System;
using System.Globalization;

namespace DorvaTor.External.Allegro.REST.KONWERTERY
{
    public class PriceKonwerter
    {
        public static KwotaAllegro Konwertuj(DorvaTor.External.Allegro.REST.MODEL.Price price)
        {
            if (price == null)
            {
                return null;
            }

            return new KwotaAllegro()
            {
                Kwota = Convert.ToDecimal(price.amount, CultureInfo.InvariantCulture),
                Waluta = price.currency
            };
        }
    }
}
