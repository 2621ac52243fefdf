/*
 * Builds a DSV receiver party from a Subiekt GT contractor, taking name, country, postal code,
 * city and street from the contractor's address but email and phone from the contractor itself.
 * SubiektGtDoDsvKonwerter.Get does not call it; it builds its receiver from the document's
 * delivery address instead.
 */
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_DSV
{
    class KontrahentSubiektGtDoOdbiorcaDsv
    {
        public static PodmiotDsv Konwertuj(KontrahentSubiektGT kontrahent)
        {
            PodmiotDsv model = new PodmiotDsv();
            model.Typ = TypPodmiotuDsvEnum.RECEIVER;
            model.Nazwa = kontrahent.Adres.Nazwa;
            model.KodKraju = kontrahent.Adres.KodKraju;
            model.KodPocztowy = kontrahent.Adres.KodPocztowy;
            model.Miasto = kontrahent.Adres.Miasto;
            // The street line joins street, house number and flat number through
            // StringUtils.GetUlicaZNumerem, not through the address's own GetStreetHouseFlat used
            // by the converter.
            model.Adres1 = StringUtils.GetUlicaZNumerem(kontrahent.Adres.Ulica, kontrahent.Adres.NumerDomu, kontrahent.Adres.NumerLokalu);
            model.Email = kontrahent.Email;
            model.Telefon = kontrahent.Telefon;
            return model;
        }
    }
}
