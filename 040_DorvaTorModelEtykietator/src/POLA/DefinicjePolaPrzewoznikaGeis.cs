/*
 * Lists the label fields the Geis export method accepts, built in one collection initializer from
 * DefinicjaPolaPrzewoznika constructors. Service options are yes/no fields that take their choices
 * from GetDozwoloneBool. Several of them are followed by a companion field, named with a Telefon
 * or Tel ending, that takes no allowed-values list. One field takes date values, two package
 * fields go to the Podpaczki table, and the package count comes from the shared factory.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.POLA
{
    public static class DefinicjePolaPrzewoznikaGeis
    {
        /// <summary>
        /// Each call returns a fresh list whose order follows the initializer. Blank lines group it
        /// into payer and B2C data, SMS notice, service codes, home delivery, and shipment details,
        /// with the package fields last.
        /// </summary>
        public static List<DefinicjaPolaPrzewoznika> Get()
        {
            // Shared by every entry, so that the whole list belongs to Geis.
            MetodaEksportuEnum metoda = MetodaEksportuEnum.Geis;

            // Three constructor shapes appear. The first passes key and method alone, with no
            // allowed-values list. The second passes key, method and an allowed-values list. The
            // third passes key, method and a RodzajTabeliEtykietatora, and is used only for the
            // two package fields. Unlike the DHL24 list, no description text is passed, so each
            // entry's Nazwa and Opis are whatever the constructor sets. Pairs such as
            // GeisAwizacjaDostawySMS and GeisAwizacjaDostawySMSTelefon keep the switch directly
            // before its number field. GeisDataOdbioru is the only entry that uses
            // GetDozwoloneDateTime.
            return new List<DefinicjaPolaPrzewoznika>()
            {
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisUslugaAdresPrywatnyB2C, metoda,DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisUslugaAdresPrywatnyB2CTelefon, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisKodIdPlatnosci, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisNumerBIC, metoda),

                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisAwizacjaDostawySMS, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisAwizacjaDostawySMSTelefon, metoda),

                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisKodPunktuOdbioru, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisWniesienieB2CB2P, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisUsuwanieUrzadzenB2CB2S, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisGwarantowaneDostawyDGR, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisTelefonPrzyProblemieDPC, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisTerminDostawyDTR, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisDokumentyElektroniczneEDL, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisEmailOdbiorcyEMA, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisPlaciOdbiorcaEXW, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisUstalonyTerminFIX, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisInstalacjaINS, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisOsobnyOdbiorOSO, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisAwizacjaTelefonicznaPHO, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisAwizacjaTelefonicznaPHOTelefon, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisRezerwacjaOknaCzasowegoRCO, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisPonownaDostawaRDL, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisDostawaVIP, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisUmowaZPowrotemVSM, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisHomeDeliveryStandardHDS, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisHomeDeliveryStandardHDSTel, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisHomeDeliveryPremiumHDP, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisHomeDeliveryPremiumHDPTel, metoda),

                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisDataOdbioru, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneDateTime()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisNumerReferencyjny, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisNumerZewnetrzny, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisUwagiDlaOdbiorcy, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisUwagiDlaKiierowcy, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisZwrotDokumentuVdl, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisPaczkaOpis, metoda, ENUMS.RodzajTabeliEtykietatora.Podpaczki),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GeisPaczkaKodJednostki, metoda, ENUMS.RodzajTabeliEtykietatora.Podpaczki),
                DefinicjaPolaPrzewoznikaFactory.GetPaczkiInt(IdPolaPrzewoznika.GeisPaczkaLiczbaOpakowan, metoda),
            };
        }
    }
}
