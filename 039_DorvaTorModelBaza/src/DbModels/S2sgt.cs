/*
 * Plain record keyed by an int Id that carries a required long IdTransakcji. Its three DateTime
 * fields are non-nullable, so an unassigned one reads as DateTime.MinValue rather than null.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class S2sgt
    {
        public int Id { get; set; }
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public DateTime DataImportu { get; set; }
        public long IdTransakcji { get; set; }
        public string Nazwa { get; set; }
        public long? IdZamowienia { get; set; }
        public string NumerZamowienia { get; set; }
        /// <summary>
        /// Stan and AkcjiDoWykonania are nullable, so a missing value is null, distinct from 0.
        /// </summary>
        public short? Stan { get; set; }
        public int? AkcjiDoWykonania { get; set; }
        public long? IdDokKoncowego { get; set; }
        public string NumerDokKoncowego { get; set; }
    }
}
