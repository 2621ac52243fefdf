/*
 * Plain serializable data for a carrier type; TypNosnikaDoEdycji holds the same fields as its
 * editable copy.
 */
using System;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.ModelSTD.MAGAZYN.KONTENERY
{
    /// <summary>
    /// Typ (szablon) nośnika z dopuszczalnymi parametrami i wymiarami wewnętrznymi.
    /// </summary>
    [Serializable]
    public class TypNosnika
    {
        /// <summary>
        /// A new type starts visible and with a non-null WymiaryWewnetrzne, so code reading the
        /// dimensions of a fresh instance needs no null check.
        /// </summary>
        public TypNosnika()
        {
            CzyWidoczny = true;
            WymiaryWewnetrzne = new Wymiary();
        }

        public int Id { get; set; }
        public bool CzyWidoczny { get; set; }
        public string Nazwa { get; set; }
        public string Producent { get; set; }
        public string Model { get; set; }
        public decimal DopuszczalnaLadownosc { get; set; }
        public decimal DopuszczalnaObjetosc { get; set; }
        public decimal DopuszczalnaWysokosc { get; set; }
        public decimal Waga { get; set; }
        public Wymiary WymiaryWewnetrzne { get; set; }
    }
}
