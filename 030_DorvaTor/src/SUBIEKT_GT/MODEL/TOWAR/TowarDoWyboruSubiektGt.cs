namespace DorvaTor.SUBIEKT_GT.MODEL.TOWAR
{
    /// <summary>
    /// A Subiekt GT product offered for choice: id, symbol, name, description and its picture.
    /// </summary>
    public class TowarDoWyboruSubiektGt
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public byte[] Zdjecie { get; set; }
    }
}
