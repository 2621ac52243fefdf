/*
 * Holds the content of one email. IdPow is an int like Powiadomienie.Id, and the body Tresc is raw
 * bytes, not a string.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class PowiadEmail
    {
        public int Id { get; set; }
        public int IdPow { get; set; }
        public string Temat { get; set; }
        public byte[] Tresc { get; set; }
        public string Odbiorca { get; set; }
        public string Dw { get; set; }
        public string Udw { get; set; }
    }
}
