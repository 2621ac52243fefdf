/*
 * Turns a domain amount into the API money object. The value becomes invariant text with two
 * decimals, so 12.5 gives "12.50"; the currency is copied unchanged.
 */
using DorvaTor.External.Allegro.REST.MODEL.PACZKI;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using System.Globalization;

namespace DorvaTor.External.Allegro.KONWERTERY
{
    public static class MonetaryValueKonwerter
    {
        public static MonetaryValue Konwertuj(KwotaWza kwota)
        {
            return new MonetaryValue
            {
                amount = kwota.Wartosc.ToString("0.00", CultureInfo.InvariantCulture),
                currency = kwota.Waluta
            };
        }
    }
}
