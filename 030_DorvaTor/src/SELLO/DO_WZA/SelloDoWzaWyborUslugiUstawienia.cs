/*
 * Serializable settings holding the list of mappings from text to WZA delivery-method references,
 * stored under its own XML file name.
 */
namespace DorvaTor.SELLO.DO_WZA
{
    using System;
    using System.Collections.Generic;

    using Newtonsoft.Json;

    using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
    using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

    [Serializable]
    public class SelloDoWzaWyborUslugiUstawienia : IUstawienieZapisywalneDoPliku
    {
        public static string NAZWA_PLIKU = "sello_wza.xml";

        public SelloDoWzaWyborUslugiUstawienia()
        {
            // A new object starts with an empty list rather than null, so callers can add mappings
            // or read the list at once.
            Mapowania = new List<TekstNaReferencjeSposobuDostawyWza>();
        }

        public List<TekstNaReferencjeSposobuDostawyWza> Mapowania { get; set; }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
