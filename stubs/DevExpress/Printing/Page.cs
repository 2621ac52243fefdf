// Stand-in for DevExpress reporting (DevExpress.XtraPrinting), which NuGet does not serve.
using System.Collections.Generic;

namespace DevExpress.XtraPrinting
{
    /// <summary>One page of a created report: its size and the text lines placed on it (hundredths of an inch).</summary>
    public class Page
    {
        /// <summary>Size of the page's text in points, and the distance of its lines in hundredths of an inch.</summary>
        internal const float RozmiarCzcionki = 10f;
        internal const float WysokoscLinii = RozmiarCzcionki * 1.2f / 0.72f;

        internal Page(int szerokosc, int wysokosc, int numer)
        {
            Szerokosc = szerokosc;
            Wysokosc = wysokosc;
            Numer = numer;
        }

        /// <summary>Number of the page in its report, from 1.</summary>
        internal int Numer { get; }

        internal int Szerokosc { get; }

        internal int Wysokosc { get; }

        /// <summary>Texts in the order they were placed: left, top and the lines, one below another.</summary>
        internal List<(float X, float Y, string[] Linie)> Teksty { get; } = new List<(float X, float Y, string[] Linie)>();

        internal void DodajTekst(float x, float y, string[] linie)
        {
            Teksty.Add((x, y, linie));
        }
    }
}
