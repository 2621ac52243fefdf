namespace DorvaTor.Model.ALLEGRO.MODEL
{
    /// <summary>
    /// The marketplace user the account's token belongs to.
    /// </summary>
    public class DaneUzytkownikaAllegro
    {
        public long Id { get; set; }

        public string Login { get; set; }
    }
}
