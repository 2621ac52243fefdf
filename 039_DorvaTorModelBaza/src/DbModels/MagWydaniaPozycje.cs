/*
 * A plain record for one line, linked both by the numeric IdDok and by the text IdDokumentuExt,
 * with nothing here keeping the two in step.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class MagWydaniaPozycje
    {
        public long Id { get; set; }
        public long IdDok { get; set; }
        public string IdDokumentuExt { get; set; }
        public string IdPozycjiExt { get; set; }
        public string IdTowaruExt { get; set; }
        public string NazwaTowaru { get; set; }
        public string Symbol { get; set; }
        public string Opis { get; set; }
        /// <summary>
        /// Ilosc/JednMiary and IloscPodst/JednMiaryPodst are parallel pairs. Each may be null, and
        /// nothing here converts between them.
        /// </summary>
        public decimal? Ilosc { get; set; }
        public string JednMiary { get; set; }
        public decimal? IloscPodst { get; set; }
        public string JednMiaryPodst { get; set; }
        public decimal? WagaJedn { get; set; }
        public string Lokalizacja { get; set; }
        public string Strefa { get; set; }
    }
}
