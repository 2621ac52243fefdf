/*
 * Plain data record for one user, holding an ID and the first and last name separately.
 */
namespace DorvaTor.SELLO.MODEL
{
    /// <summary>
    /// ImieNazwisko is recomputed on each read as first name, a space, then last name, so a null
    /// first name gives " Nazwisko".
    /// </summary>
    public class DaneUzytkownikaSello
    {
        //========================================================================
        public int ID { get; set; }
        //========================================================================
        public string Imie { get; set; }
        //========================================================================
        public string Nazwisko { get; set; }
        //========================================================================
        public string ImieNazwisko { get { return Imie + " " + Nazwisko; } }
        //========================================================================
    }
}
