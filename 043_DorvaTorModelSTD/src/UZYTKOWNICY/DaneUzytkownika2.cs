/*
 * A plain settable user record with activity flag, login, names, EAN text, numeric PIN and id,
 * raising no change notifications.
 */
namespace DorvaTor.ModelSTD.UZYTKOWNICY
{
    public class DaneUzytkownika2
    {
        public bool CzyAktywny { get; set; }
        public string Login { get; set; }
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
        public string Ean { get; set; }
        public int Pin { get; set; }
        public int Id { get; set; }
    }
}
