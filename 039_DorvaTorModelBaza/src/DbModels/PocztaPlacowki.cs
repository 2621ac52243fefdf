/*
 * Holds one postal facility: its identity, print name, administrative region and address, plus
 * several text flags for the services it offers. Id and IdPoczty are the only value-type members
 * and default to 0; every other member is a string and defaults to null.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class PocztaPlacowki
    {
        public int Id { get; set; }
        public int IdPoczty { get; set; }
        public string Prefix { get; set; }
        public string Nazwa { get; set; }
        public string NazwaWydruk { get; set; }
        public string Wojewodztwo { get; set; }
        public string Powiat { get; set; }
        public string Miejsce { get; set; }
        public string KodPocztowy { get; set; }
        public string Miejscowosc { get; set; }
        public string Ulica { get; set; }
        public string NrDom { get; set; }
        public string PktOdbEPrzes { get; set; }
        public string PktWydPrzesBiz { get; set; }
        public string PktWydPrzesBizP { get; set; }
        public string PowSms { get; set; }
        public string Opis { get; set; }
        /// <summary>
        /// OpisWielkimi is stored separately from Opis and is not computed from it here.
        /// </summary>
        public string OpisWielkimi { get; set; }
        public string UlicaDomLokal { get; set; }
        public string NumerLokalu { get; set; }
    }
}
