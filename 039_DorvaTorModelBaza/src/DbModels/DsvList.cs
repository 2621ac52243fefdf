/*
 * Holds a shipment record whose five nullable short Jm fields set units separately from any
 * measured values. The Odbioru and Dor windows each pair a string flag, a nullable date and two
 * string time bounds.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class DsvList
    {
        /// <summary>
        /// Id is an int while IdList is a long, so values above 2,147,483,647 fit in IdList but not
        /// in Id.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// The shipment (List) this DSV record belongs to; its parties, packages and references carry the same IdList.
        /// </summary>
        public long IdList { get; set; }
        public string IdOperatora { get; set; }
        public string NumerListu { get; set; }
        public string AutoRezerw { get; set; }
        public string Szablon { get; set; }
        /// <summary>
        /// CzyDataOdbioru is a string kept apart from DataOdbioru, so the flag and the date can
        /// disagree. The same holds for CzyDataDor and DataDoreczenia.
        /// </summary>
        public string CzyDataOdbioru { get; set; }
        public DateTime? DataOdbioru { get; set; }
        public string GodzOdbOd { get; set; }
        public string GodzOdbDo { get; set; }
        public string CzyDataDor { get; set; }
        public DateTime? DataDoreczenia { get; set; }
        public string GodzDorOd { get; set; }
        public string GodzDorDo { get; set; }
        public short? WymiaryJm { get; set; }
        public short? MiejscePaletJm { get; set; }
        public short? TempJm { get; set; }
        public short? ObjetoscJm { get; set; }
        public short? WagaJm { get; set; }
        public short? PlatnoscKod { get; set; }
        public string PlatnoscLokacja { get; set; }
        public short? ProduktNazwa { get; set; }
        /// <summary>
        /// PobranieKwota and Ubezpieczenie each have a string currency field beside them, so an
        /// amount read without its currency is ambiguous.
        /// </summary>
        public decimal? PobranieKwota { get; set; }
        public string PobranieWaluta { get; set; }
        public decimal? Ubezpieczenie { get; set; }
        public string UbezpieczenieWaluta { get; set; }
        public short? UbezpieczenieKat { get; set; }
    }
}
