/*
 * Holds a record with audit stamps, a CzyAktywny string, a sender and a place each kept both as
 * text and as a nullable int id, and four fields describing a source.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class Dostawa
    {
        public int Id { get; set; }
        /// <summary>
        /// DataUtworzenia and DataModyfikacji are non-nullable and read DateTime.MinValue until
        /// set.
        /// </summary>
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public string CzyAktywny { get; set; }
        public int IdRodzaju { get; set; }
        public string NrDokZrodlowego { get; set; }
        public DateTime? DataDostawy { get; set; }
        public string NazwaNadawcy { get; set; }
        /// <summary>
        /// NazwaNadawcy and IdNadawcy are independent, as are MiejsceDostawy and IdMiejscaDostawy,
        /// so a name and its id can disagree.
        /// </summary>
        public int? IdNadawcy { get; set; }
        public string MiejsceDostawy { get; set; }
        public int? IdMiejscaDostawy { get; set; }
        public string Produkty { get; set; }
        public string Uwaga { get; set; }
        public int? Numer { get; set; }
        public short? Zrodlo { get; set; }
        public int? IdZrodla { get; set; }
        public string BazaZrodla { get; set; }
        public string NumerZrodlowy { get; set; }
    }
}
