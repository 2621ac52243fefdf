/*
 * Maps a searched Sello contractor onto a DSV party typed as RECEIVER. The company name goes to
 * Nazwa, the contractor's Nazwa to OsobaKontaktowa, and the single address line to Adres1, along
 * with country, postcode, city and contacts.
 */
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_DSV
{
    internal class KontrahentSelloDoOdbiorcaDsv
    {
        public static PodmiotDsv Konwertuj(WyszukiwanyKontrahentSello kontrahent)
        {
            PodmiotDsv result = new PodmiotDsv()
            {
                Typ = TypPodmiotuDsvEnum.RECEIVER,
                Nazwa = kontrahent.NazwaFirmy,
                OsobaKontaktowa = kontrahent.Nazwa,
                Adres1 = kontrahent.Adres,
                KodKraju = kontrahent.KodKraju,
                KodPocztowy = kontrahent.KodPocztowy,
                Miasto = kontrahent.Miejscowosc,
                Email = kontrahent.Email,
                Telefon = kontrahent.Telefon,
            };
            return result;
        }
    }
}
