/*
 * Mirrors every field of TypNosnika and is filled from one field by field, so a field added to
 * TypNosnika needs a matching property and copy line here to survive editing. The parameterless
 * constructor gives the same defaults as TypNosnika: visible and with non-null dimensions.
 */
using System;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.ModelSTD.MAGAZYN.KONTENERY
{
    /// <summary>
    /// Edytowalna kopia typu nośnika. Wymiary są kopiowane, więc edycja nie zmienia źródłowego typu.
    /// </summary>
    [Serializable]
    public class TypNosnikaDoEdycji
    {
        public TypNosnikaDoEdycji()
        {
            CzyWidoczny = true;
            WymiaryWewnetrzne = new Wymiary();
        }

        /// <summary>
        /// Throws NullReferenceException when typ is null. The strings are shared, which is
        /// harmless because strings cannot be changed in place.
        /// </summary>
        public TypNosnikaDoEdycji(TypNosnika typ)
        {
            Id = typ.Id;
            CzyWidoczny = typ.CzyWidoczny;
            Nazwa = typ.Nazwa;
            Producent = typ.Producent;
            Model = typ.Model;
            DopuszczalnaLadownosc = typ.DopuszczalnaLadownosc;
            DopuszczalnaObjetosc = typ.DopuszczalnaObjetosc;
            DopuszczalnaWysokosc = typ.DopuszczalnaWysokosc;
            Waga = typ.Waga;
            // A source with null dimensions gets new Wymiary() instead of null, so the copy always
            // has dimensions even when the original has none.
            WymiaryWewnetrzne = typ.WymiaryWewnetrzne == null
                ? new Wymiary()
                : new Wymiary(typ.WymiaryWewnetrzne.Dlugosc, typ.WymiaryWewnetrzne.Szerokosc, typ.WymiaryWewnetrzne.Wysokosc);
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
