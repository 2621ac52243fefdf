/*
 * A flat mutable record with order data, money, dimensions, a planned date and a block of fields
 * prefixed Odb, with no behaviour. IdPaczki is a ulong: it is unsigned and wider in positive range
 * than the long Id, so it cannot be negative and may exceed long.MaxValue.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class PacketaList
    {
        public long Id { get; set; }
        public ulong IdPaczki { get; set; }
        public string NumerZamowienia { get; set; }
        /// <summary>
        /// Własny kod (domyślnir NumerZam)
        /// </summary>
        public string KodKreskowyKlienta { get; set; }
        public string Waluta { get; set; }
        /// <summary>
        /// Pobranie, Wartosc and the size and weight fields are non-nullable decimals, so an unset
        /// value reads as 0 and cannot be told apart from an explicit 0.
        /// </summary>
        public decimal Pobranie { get; set; }
        public decimal Wartosc { get; set; }
        public decimal Waga { get; set; }
        public decimal Dlugosc { get; set; }
        public decimal Wysokosc { get; set; }
        public decimal Szerokosc { get; set; }
        public string CzyPlanDor { get; set; }
        /// <summary>
        /// PlanDor is a non-nullable DateTime, so when unset it reads as DateTime.MinValue.
        /// CzyPlanDor is separate text.
        /// </summary>
        public DateTime PlanDor { get; set; }
        public string CzyDlaDoroslych { get; set; }
        public string Uwagi { get; set; }
        public string UslDodatkowe { get; set; }
        /// <summary>
        /// AtrKosztDost and AtrKosztDostEUR are stored side by side, and no rate links them here.
        /// </summary>
        public decimal AtrKosztDost { get; set; }
        public decimal AtrKosztDostEUR { get; set; }
        public string NadSklep { get; set; }
        public string PunktOdbioru { get; set; }
        public string OdbNazwa { get; set; }
        public string OdbFirma { get; set; }
        public string OdbNazwisko { get; set; }
        public string OdbTelefon { get; set; }
        public string OdbEmail { get; set; }
        public string OdbKraj { get; set; }
        public string OdbRegion { get; set; }
        public string OdbKodPocztowy { get; set; }
        public string OdbMiasto { get; set; }
        public string OdbUlica { get; set; }
        public string OdbNumerDomu { get; set; }
        public string NumerTracking { get; set; }
        public string UrlTracking { get; set; }
        public string IdListuKuriera { get; set; }
    }
}
