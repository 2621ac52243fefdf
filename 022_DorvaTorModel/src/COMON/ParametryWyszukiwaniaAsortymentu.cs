namespace DorvaTor.Model.COMON
{
    /// <summary>
    /// Filtry wyszukiwania asortymentu. Puste pole nie zawęża wyniku; tekst jest porównywany przez LIKE.
    /// </summary>
    public class ParametryWyszukiwaniaAsortymentu
    {
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
    }
}
