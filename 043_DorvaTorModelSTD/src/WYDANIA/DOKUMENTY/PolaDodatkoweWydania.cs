/*
 * Ten free text slots, Tekst01 to Tekst10, with no validation or notification. Since no Equals is
 * defined here, DaneDokumentu compares instances of this class by reference.
 */
namespace DorvaTor.ModelSTD.WYDANIA.DOKUMENTY
{
    public class PolaDodatkoweWydania
    {
        public string Tekst01 { get; set; }
        public string Tekst02 { get; set; }
        public string Tekst03 { get; set; }
        public string Tekst04 { get; set; }
        public string Tekst05 { get; set; }
        public string Tekst06 { get; set; }
        public string Tekst07 { get; set; }
        public string Tekst08 { get; set; }
        public string Tekst09 { get; set; }
        public string Tekst10 { get; set; }
    }
}
