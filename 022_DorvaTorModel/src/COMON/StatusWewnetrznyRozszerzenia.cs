using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.Model.COMON
{
    /// <summary>
    /// Short form of a full internal status, for the lists of shipments.
    /// </summary>
    public static class StatusWewnetrznyRozszerzenia
    {
        /// <summary>
        /// Same fields as the short status read with a shipment; Rodzaj must be set.
        /// </summary>
        public static StatusWewnetrznySkrocony GetSkrocony(this StatusWewnetrzny status)
        {
            return new StatusWewnetrznySkrocony
            {
                Id = status.ID,
                DataStanu = status.DataStanu,
                NazwaStatusu = status.Rodzaj.Nazwa,
                IdWartosci = status.Rodzaj.ID,
                OpisStatusu = status.Rodzaj.Opis,
                KomendarzDoStatusu = status.Komentarz
            };
        }
    }
}
