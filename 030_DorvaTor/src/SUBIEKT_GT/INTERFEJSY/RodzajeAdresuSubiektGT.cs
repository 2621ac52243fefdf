/*
 * Fixed display texts for the address kinds, with a method that builds a list of them to choose
 * from.
 */
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public class RodzajeAdresuSubiektGT
    {
        public const string Siedziby = "Główny";
        public const string Korespondencyjny = "Korespondencyjny";
        public const string Dostawy = "Dostawy";
        public const string Magazynu = "Magazynu";
        public const string ZPolaWlasnego = "Z pola własnego";
        public const string Brak = "Brak";
        public const string WybranejDostawy = "Wybrany na dokumencie";

        /// <summary>
        /// Each call returns a new list that starts with the address chosen on the document; Brak
        /// is not included.
        /// </summary>
        public static List<string> GetLista()
        {
            return new List<string>() { WybranejDostawy,Dostawy, Siedziby, Korespondencyjny, Magazynu, ZPolaWlasnego };
        }
    }
}
