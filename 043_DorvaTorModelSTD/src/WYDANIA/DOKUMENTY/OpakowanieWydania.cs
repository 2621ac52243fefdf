/*
 * A serializable plain data holder for a package: type id and name, weight, three dimensions and a
 * CzyNiestandard flag, with no checks on any value.
 */
using System;

namespace DorvaTor.ModelSTD.WYDANIA.DOKUMENTY
{
    [Serializable]
    public class OpakowanieWydania
    {
        public int IdRodzaju { get; set; }

        public string Rodzaj { get; set; }

        public decimal Waga { get; set; }

        public decimal Dlugosc { get; set; }

        public decimal Szerokosc { get; set; }

        public decimal Wysokosc { get; set; }

        public bool CzyNiestandard { get; set; }
    }
}
