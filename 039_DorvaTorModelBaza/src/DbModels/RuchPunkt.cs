/*
 * Point record made of plain settable properties. Apart from the long Id and the short Typ, every
 * field is a string, so nothing here is parsed or validated.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class RuchPunkt
    {
        public long Id { get; set; }
        public string Kod { get; set; }
        /// <summary>
        /// Typ is a non-nullable short, so an unassigned value reads as 0.
        /// </summary>
        public short Typ { get; set; }
        public string Ulica { get; set; }
        public string NumerDomu { get; set; }
        public string Miasto { get; set; }
        public string Region { get; set; }
        public string Wojewodztwo { get; set; }
        public string CzyCod { get; set; }
        public string Dostepnosc { get; set; }
        public string Lokacja { get; set; }
        public string Psd { get; set; }
        public string Godziny { get; set; }
        /// <summary>
        /// DlugoscG and SzerokoscG are strings, not numbers, so any arithmetic on them needs
        /// parsing first.
        /// </summary>
        public string DlugoscG { get; set; }
        public string SzerokoscG { get; set; }
    }
}
