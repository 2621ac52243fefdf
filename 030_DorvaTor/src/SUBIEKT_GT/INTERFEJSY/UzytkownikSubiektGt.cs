namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// A Subiekt GT user (operator): the id written when a flag is changed directly in the database,
    /// and the name shown.
    /// </summary>
    public class UzytkownikSubiektGt
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }

        public override string ToString()
        {
            return Nazwa;
        }
    }
}
