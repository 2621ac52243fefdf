/*
 * Maps a found Subiekt nexo contractor onto a JAS contractor. NIP is always empty, and the contact
 * person is written surname first, then first name, separated by a space (two nulls give a single
 * space).
 */
namespace DorvaTor.SUBIEKT_NEXO.DO_JAS
{
    class WyszukanyKontrahentSubiektNexoDoOdbiorcaJas
    {
        public static ModelSTD.PRZEWOZNIK.JAS.KontrahentJas Konwertuj(MODEL.WyszukanyKontrahentSubiektNexo wybrany)
        {
            ModelSTD.PRZEWOZNIK.JAS.KontrahentJas nowy = new ModelSTD.PRZEWOZNIK.JAS.KontrahentJas();
            nowy.Nazwa = wybrany.Nazwa;
            nowy.KodPocztowy = wybrany.KodPocztowy;
            nowy.NIP = string.Empty;
            nowy.Kontakt = wybrany.Nazwisko + " " + wybrany.Imie;
            nowy.Telefon = wybrany.Telefon;
            nowy.Email = wybrany.Email;
            nowy.Ulica = wybrany.Ulica;
            nowy.NumerDomu = wybrany.NumerDomu;
            nowy.NumerLokalu = wybrany.NumerLokalu;
            return nowy;
        }
    }
}
