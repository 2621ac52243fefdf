/*
 * Mutable pair of source text and replacement text; neither constructor checks its arguments, so
 * either value may be null or empty.
 */
using System;

namespace DorvaTor.Model.USTAWIENIA
{
    /// <summary>
    /// Zamiana tekstu: wartość źródłowa zastępowana wartością docelową.
    /// </summary>
    [Serializable]
    public class MapowanieWartosci
    {
        /// <summary>
        /// Leaves both values null.
        /// </summary>
        public MapowanieWartosci()
        {
        }

        public MapowanieWartosci(string zrodlowa, string docelowa)
        {
            Zrodlowa = zrodlowa;
            Docelowa = docelowa;
        }

        public string Zrodlowa { get; set; }
        public string Docelowa { get; set; }
    }
}
