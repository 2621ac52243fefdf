/*
 * Holds a party record with three address lines, postal code, city, country code, state and
 * contact fields, keyed by a long Id and a long IdList. Typ is a nullable short, so a party with
 * no type set can be stored.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class DsvPodmiot
    {
        public long Id { get; set; }
        public long IdList { get; set; }
        public string Adres1 { get; set; }
        public string Adres2 { get; set; }
        public string Adres3 { get; set; }
        public string KodPoczt { get; set; }
        public string Miasto { get; set; }
        public string KodKraju { get; set; }
        public string Instrukcje { get; set; }
        public string Nazwa { get; set; }
        public string Stan { get; set; }
        public string OsKontakt { get; set; }
        public string Email { get; set; }
        public string Telefon { get; set; }
        public short? Typ { get; set; }
        public string Alias { get; set; }
    }
}
