namespace DorvaTor.ModelSTD.WYDANIA.TOWARY
{
    /// <summary>
    /// Zapisany stan towaru w jednej lokalizacji, np. zgłoszony brak.
    /// </summary>
    public class StanTowaruWLokalizacji
    {
        public long Id { get; set; }
        public string IdZrodla { get; set; }
        public string IdTowaruExt { get; set; }
        public string Lokalizacja { get; set; }
        public decimal Stan { get; set; }
    }
}
