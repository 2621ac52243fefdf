/*
 * Wraps a list of countries and looks up a country code by name or a name by code. The lookup
 * trims the input and returns the first exact match, or null when nothing matches.
 */
using DorvaTor.ModelSTD.SLOWNIKI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel.Syndication;

namespace DorvaTor.Model.COMON
{
    public class ListaKrajow
    {
        public ListaKrajow(List<Kraj> listaKrajow)
        {
            Kraje = listaKrajow;
        }

        public List<Kraj> Kraje { get; }

        /// <summary>
        /// Reports 0 when the list is null.
        /// </summary>
        public int Count => Kraje?.Count ?? 0;

        public string SzukajKodu(string nazwaKraju)
        {
            // A null argument becomes an empty string, so the match is against an empty name. The
            // comparison is exact and case-sensitive.
            nazwaKraju = nazwaKraju?.Trim() ?? string.Empty;
            return Kraje.Where(k => k.Nazwa == nazwaKraju).Select(k => k.Kod).FirstOrDefault();
        }

        public string SzukaNazwy(string kodKraju)
        {
            kodKraju = kodKraju?.Trim() ?? string.Empty;
            return Kraje.Where(k => k.Kod == kodKraju).Select(k => k.Nazwa).FirstOrDefault();
        }

        public static ListaKrajow GetPusta() => new ListaKrajow(new List<Kraj>());
    }
}
