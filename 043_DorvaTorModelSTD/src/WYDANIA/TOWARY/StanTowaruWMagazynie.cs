namespace DorvaTor.ModelSTD.WYDANIA.TOWARY
{
    /// <summary>
    /// Stan towaru w jednym magazynie źródła.
    /// </summary>
    public class StanTowaruWMagazynie
    {
        public string IdTowaru { get; set; }
        public string SymbolMagazynu { get; set; }
        public decimal Ilosc { get; set; }
    }
}
