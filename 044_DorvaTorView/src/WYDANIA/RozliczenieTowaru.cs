namespace DorvaTor.View.WYDANIA
{
    /// <summary>
    /// Jeden towar w rozliczeniu nośnika: ilość z pozycji dokumentów nośnika wobec ilości odłożonej do nośnika.
    /// </summary>
    public class RozliczenieTowaru
    {
        public string IdTowaru { get; set; }
        public string SymbolTowaru { get; set; }
        public string NazwaTowaru { get; set; }
        public string Jm { get; set; }
        public decimal IloscNaDokumentach { get; set; }
        public decimal IloscWNosniku { get; set; }
        public decimal Roznica => IloscNaDokumentach - IloscWNosniku;
    }
}
