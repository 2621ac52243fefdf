/*
 * Holds one recipient's contact and address details as plain settable strings with no validation
 * or defaults, so unset fields stay null.
 */
namespace DorvaTor.SELLO.MODEL
{
    public class RekordOdbiorcy
    {
        public string Email { get; set; }
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
        public string KodPocztowy { get; set; }
        public string Miasto { get; set; }
        public string Nazwa { get; set; }
        public string Nick { get; set; }
        public string Telefon { get; set; }
        public string NazwaUlicy { get; set; }
    }
}
