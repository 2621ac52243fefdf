/*
 * Turns an AdresPoczty into label text with one address part per line, joined with
 * Environment.NewLine by Laczenie.ZlaczStringi.
 */
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class AdresPocztyNaAdresNaEtykiete
    {
        public static string Konwertuj(AdresPoczty adres)
        {
            // A null adres throws NullReferenceException here. A null Nazwa2 concatenates as
            // empty, leaving a trailing space after Nazwa.
            List<string> linieAdresu = new List<string>
            {
                adres.Nazwa + " " + adres.Nazwa2
            };
            // The contact person gets its own line only when it is set and differs from Nazwa by
            // ordinal comparison, so a name equal to the contact is not printed twice.
            if (!string.IsNullOrEmpty(adres.OsobaKontaktowa) && adres.OsobaKontaktowa != adres.Nazwa)
            {
                linieAdresu.Add(adres.OsobaKontaktowa);
            }
            linieAdresu.Add(StringUtils.GetUlicaZNumerem(adres.Ulica, adres.NumerDomu, adres.NumerLokalu));
            linieAdresu.Add(adres.KodPocztowy + " " + adres.Miejscowosc);
            linieAdresu.Add(adres.Kraj);
            return Laczenie.ZlaczStringi(linieAdresu, Environment.NewLine);
        }
    }

}
