/*
 * Builds ParametryWywolania from a positional array of five to seven arguments: object id, object
 * number, export method, carrier account GUID and printer path, then an optional edit flag and an
 * optional comma-separated list of extra object ids. Invalid input throws ArgumentNullException or
 * ArgumentException, so no partly filled result is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    public static class ParametryWywolaniaFactory
    {
        public static ParametryWywolania ZArgumentow(string[] parametry)
        {
            var result = new ParametryWywolania();

            if (parametry == null)
            {
                throw new ArgumentNullException(nameof(parametry));
            }

            if (parametry.Length == 0)
            {
                throw new ArgumentException("Lista parametrów jest pusta", nameof(parametry));
            }

            if (parametry.Length < 5 || parametry.Length > 7)
            {
                throw new ArgumentException($"Lista parametrów ma nieprawidłową długość: {parametry.Length}", nameof(parametry));
            }

            result.IdObiektu = parametry[0];
            result.NumerObiektu = parametry[1];
            // Enum.TryParse is case-sensitive and accepts a member name or a number string. A
            // numeric string such as "99" parses even when no member has that value.
            if (Enum.TryParse(parametry[2], out MetodaEksportuEnum metoda))
            {
                result.MetodaEksportu = metoda;
            }
            else
            {
                throw new ArgumentException($"Parametr METODA jest nieprawidłowy: {parametry[2]}", nameof(parametry));
            }

            result.GuidKontaPrzewoznika = parametry[3];
            result.SciezkaDrukarki = parametry[4];

            if (parametry.Length >= 6)
            {
                // Only an exact uppercase "T" sets edit mode; "t" or "TAK" give false. With five
                // arguments the property keeps its default.
                result.CzyEdycja = parametry[5] == "T";
            }

            result.DodatkoweObiektyId = new List<string>();
            // Split keeps empty and padded entries, so "a,,b " gives three ids: "a", "" and "b ".
            if (parametry.Length >= 7 && !string.IsNullOrWhiteSpace(parametry[6]))
            {
                var dodatkowe = parametry[6].Split(',');
                result.DodatkoweObiektyId = dodatkowe.ToList();
            }

            return result;
        }
    }
}
