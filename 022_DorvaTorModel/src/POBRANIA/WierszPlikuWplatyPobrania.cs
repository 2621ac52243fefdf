using System;

namespace DorvaTor.Model.POBRANIA
{
    /// <summary>
    /// Jeden wiersz pliku z wpłatami pobrań: numer listu, data i kwota wpłaty, opcjonalnie Lp i referencja.
    /// KwotaWplaty równa -1 oznacza pustą komórkę kwoty.
    /// </summary>
    public class WierszPlikuWplatyPobrania
    {
        public int Lp { get; set; }
        public DateTime DataWplaty { get; set; }
        public string NumerListu { get; set; }
        public string Referencja { get; set; }
        public decimal KwotaWplaty { get; set; }
    }
}
