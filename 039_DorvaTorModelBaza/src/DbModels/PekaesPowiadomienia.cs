/*
 * Holds one notification row as a plain property bag. Typ is a short, so numeric codes above 32767
 * do not fit.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class PekaesPowiadomienia
    {
        public int Id { get; set; }
        public int IdList { get; set; }
        public string Wartosc { get; set; }
        public short Typ { get; set; }
        public string OPrzyjeciu { get; set; }
        public string OWydaniu { get; set; }
    }
}
