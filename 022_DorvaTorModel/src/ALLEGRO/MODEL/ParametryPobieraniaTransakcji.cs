namespace DorvaTor.Model.ALLEGRO.MODEL
{
    /// <summary>
    /// Filtry listy transakcji Allegro. Puste pole nie zawęża wyniku.
    /// </summary>
    public class ParametryPobieraniaTransakcji
    {
        public string NickKupujacego { get; set; }
        public string EmailKupujacego { get; set; }
    }
}
