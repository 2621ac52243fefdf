namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// One entry of a Subiekt GT dictionary (custom field dictionary, card or credit payment form):
    /// its id and the text shown.
    /// </summary>
    public class RekordSlownikaSubiektGT
    {
        public int ID { get; set; }
        public string Wartosc { get; set; }

        public override string ToString()
        {
            return Wartosc;
        }

        public override bool Equals(object obj)
        {
            return obj is RekordSlownikaSubiektGT inny && inny.ID == ID && inny.Wartosc == Wartosc;
        }

        public override int GetHashCode()
        {
            return ID;
        }
    }
}
