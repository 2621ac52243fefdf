/*
 * A fixed-text attribute whose name, and so the Opis shown for it, is the Zawartosc text, which
 * stays null until set.
 */
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using System.Xml.Serialization;

namespace DorvaTor.ModelSTD.ATRYBUTY
{
    /// <summary>
    /// Stały tekst.
    /// </summary>
    public class AtrybutStalyTekst : AtrybutBase
    {
        public AtrybutStalyTekst()
        {
        }

        public string Zawartosc { get; set; }

        public override string GetNazwa()
        {
            return this.Zawartosc;
        }      
    }
}
