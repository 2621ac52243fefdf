namespace DorvaTor.ModelSTD.WYDANIA.ZRODLO
{
    /// <summary>
    /// Pozycja dokumentu pobrana ze źródła. IdDokumentu to identyfikator dokumentu w źródle.
    /// </summary>
    public class PozycjaDokumentuZeZrodla
    {
        public string Id { get; set; }
        public string IdDokumentu { get; set; }
        public string IdTowaru { get; set; }
        public string NazwaTowaru { get; set; }
        public string SymbolTowaru { get; set; }
        public string OpisPozycji { get; set; }
        public decimal Ilosc { get; set; }
        public string JednostkaMiary { get; set; }
        public decimal IloscPodstawowa { get; set; }
        public string JednostkaMiaryPodstawowa { get; set; }
        public decimal WagaJednostkowa { get; set; }
        /// <summary>
        /// Lokalizacje towaru złączone znakiem ';'.
        /// </summary>
        public string Lokalizacje { get; set; }
        public string Strefa { get; set; }
    }
}
