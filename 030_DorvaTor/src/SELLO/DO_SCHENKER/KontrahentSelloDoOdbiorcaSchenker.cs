/*
 * Maps a found Sello contractor onto a new Schenker contractor field by field, putting the company
 * name into Nazwa1 and the single address line into Ulica.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_SCHENKER
{
    internal class KontrahentSelloDoOdbiorcaSchenker
    {
        /// <summary>
        /// A null contractor throws on the first property read.
        /// </summary>
        public static KontrahentSchenker Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            return new KontrahentSchenker()
            {
                Nazwa1 = kontrahent.NazwaFirmy,
                KodKraju = kontrahent.KodKraju,
                KodPocztowy = kontrahent.KodPocztowy,
                Miejscowosc = kontrahent.Miejscowosc,
                Ulica = kontrahent.Adres,
                Email = kontrahent.Email,
                Telefon = kontrahent.Telefon
            };
        }
    }
}
