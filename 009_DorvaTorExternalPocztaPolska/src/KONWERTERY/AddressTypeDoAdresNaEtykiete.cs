/*
 * Turns an AdresPoczty into the multi-line text printed on a label. The lines are name, contact
 * person, street with house and flat numbers, postcode with town, and country.
 * Laczenie.ZlaczStringi joins them with Environment.NewLine, and a null address gives an empty
 * string.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    public class AddressTypeDoAdresNaEtykiete
    {
        public static string Konwertuj(AdresPoczty adres)
        {
            if (adres == null)
                return string.Empty;

            List<string> skladowe = new List<string>();

            // When Nazwa2 is null, C# concatenation treats it as empty, so this line becomes Nazwa
            // followed by a trailing space.
            skladowe.Add(adres.Nazwa + " " + adres.Nazwa2);
            // The contact person gets its own line only when it is non-empty and differs from
            // Nazwa, so the same name is not printed twice.
            if (!String.IsNullOrEmpty(adres.OsobaKontaktowa) && adres.OsobaKontaktowa != adres.Nazwa)
                skladowe.Add(adres.OsobaKontaktowa);
            skladowe.Add(StringUtils.GetUlicaZNumerem(adres.Ulica, adres.NumerDomu, adres.NumerLokalu));
            skladowe.Add(adres.KodPocztowy + " " + adres.Miejscowosc);
            skladowe.Add(adres.Kraj);

            return Laczenie.ZlaczStringi(skladowe, Environment.NewLine);
        }
    }
}
