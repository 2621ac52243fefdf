/*
 * Maps an AdresInPostShipX object to the ShipX Address type, returning null when given null.
 */
using DorvaTor.External.InPost.ShipX.MODEL;
using System;

namespace DorvaTor.External.InPost.ShipX.KONWERTERY
{
    static class AdresInPostShipXKonwter
    {
        public static Address Konwertuj(Model.PRZEWOZNIK.INPOST_SHIPX.AdresInPostShipX adres)
        {
            if (adres == null)
            {
                return null;
            }

            // Each text field is trimmed and a null becomes an empty string, so " 00-950 " gives
            // "00-950". The id is copied unchanged.
            return new Address
            {
                id = adres.Id,
                country_code = adres.KodKraju?.Trim() ?? string.Empty,
                post_code = adres.KodPocztowy?.Trim() ?? string.Empty,
                city = adres.Miejscowosc?.Trim() ?? string.Empty,
                street = adres.Ulica?.Trim() ?? string.Empty,
                building_number = adres.NumerDomu?.Trim() ?? string.Empty,
            };
        }
    }
}
