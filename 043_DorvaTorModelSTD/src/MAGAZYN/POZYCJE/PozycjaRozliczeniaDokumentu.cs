using System;

namespace DorvaTor.ModelSTD.MAGAZYN.POZYCJE
{
    /// <summary>
    /// Rozliczenie pozycji dokumentu: pozycja odczytana z dokumentu oraz ilości, które rozliczono
    /// i których brakuje.
    /// </summary>
    [Serializable]
    public class PozycjaRozliczeniaDokumentu
    {
        public PozycjaRozliczeniaDokumentu() { }

        /// <summary>
        /// Pozycja odczytana z dokumentu, z jej dotychczasowym stanem.
        /// </summary>
        public PozycjaKompletacji Sparsowana { get; set; }

        /// <summary>
        /// Ilość rozliczona (posiadana) dla pozycji.
        /// </summary>
        public decimal Jest { get; set; }

        /// <summary>
        /// Ilość brakująca do ilości z pozycji; poniżej zera oznacza nadwyżkę.
        /// </summary>
        public decimal Brak { get; set; }

        /// <summary>
        /// Czy wśród rozliczonego towaru jest towar niekompletny (uszkodzony).
        /// </summary>
        public bool CzyZawieraNiekompletnyTowar { get; set; }
    }
}
