namespace DorvaTor.Model.ALLEGRO.MODEL
{
    /// <summary>
    /// A carrier from the marketplace's carrier list: its id and name.
    /// </summary>
    public class PrzewoznikAllegroRest
    {
        public string Id { get; set; }

        public string Nazwa { get; set; }
    }
}
