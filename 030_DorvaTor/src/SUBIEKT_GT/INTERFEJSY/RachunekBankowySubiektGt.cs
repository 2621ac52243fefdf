namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// A bank account defined in Subiekt GT, to which cash-on-delivery payments are booked: its id
    /// and the name and number shown.
    /// </summary>
    public class RachunekBankowySubiektGt
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
        public string Numer { get; set; }

        public override string ToString()
        {
            return string.IsNullOrWhiteSpace(Numer) ? Nazwa : $"{Nazwa} ({Numer})";
        }
    }
}
