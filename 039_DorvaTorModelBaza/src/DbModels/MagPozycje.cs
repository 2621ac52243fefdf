/*
 * A mutable record made only of auto-properties, with no logic, so outside code sets and reads
 * every value and nothing here checks them. Id, the two timestamps and the two user ids are
 * non-nullable; most item fields are nullable, so a row can exist with no quantity or link set.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class MagPozycje
    {
        public long Id { get; set; }
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public string CzyAktywny { get; set; }
        public short? Pms { get; set; }
        public string IdPms { get; set; }
        public string NumerPms { get; set; }
        public string NazwaBazyPms { get; set; }
        public long? IdPozycji { get; set; }
        public long? IdTowaru { get; set; }
        public string NazwaTowaru { get; set; }
        /// <summary>
        /// Ilosc and IloscPodst are separate nullable decimals, and nothing here converts one into
        /// the other.
        /// </summary>
        public decimal? Ilosc { get; set; }
        public string JednMiary { get; set; }
        public string Symbol { get; set; }
        public string Ean { get; set; }
        public int? PrzypOperator { get; set; }
        public short? Stan { get; set; }
        public string Opis { get; set; }
        public decimal? IloscBrakujaca { get; set; }
        public decimal? IloscPodst { get; set; }
        public string JedMiaryPodst { get; set; }
        public long? IdDok { get; set; }
    }
}
