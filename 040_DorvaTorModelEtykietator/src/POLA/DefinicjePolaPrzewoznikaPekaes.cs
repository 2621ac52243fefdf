/*
 * Lists the label fields the Pekaes export method accepts, built in one collection initializer.
 * Every entry passes its allowed values explicitly. Free-value fields such as references, e-mail
 * addresses and phone numbers pass null. Category and payer type pass an enum's string list.
 * Switches and time fields pass the shared yes/no, date or hour lists. Three package fields use
 * the five-argument constructor to go to the Podpaczki table, and the package count comes from the
 * shared factory.
 */
using DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.POLA
{
    /// <summary>
    /// Unlike the DHL24 and Geis classes, this class is not declared static, but its only member is
    /// a static method, so no instance is needed to call it.
    /// </summary>
    public class DefinicjePolaPrzewoznikaPekaes
    {
        public static List<DefinicjaPolaPrzewoznika> Get()
        {
            // Tags every entry below with the Pekaes method.
            MetodaEksportuEnum metoda = MetodaEksportuEnum.Pekaes;

            // Delivery and pickup each get a date field from GetDozwoloneDateTime plus an hour
            // range from GetDozwoloneGodzina. Each notification has a yes/no switch followed by
            // the e-mail or phone field it uses. In the five-argument calls, the fourth argument
            // is null; in the DHL24 list that position carries a description string. The fifth
            // argument selects Podpaczki. The package-count entry sits among the package fields
            // rather than at the end, and is followed by the payer number and name and the
            // recipient symbol.
            return new List<DefinicjaPolaPrzewoznika>()
            {
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesReferencjaNumer, metoda, null),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesReferencjaTyp, metoda, null),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesDeklarowanaWartosc, metoda, null),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesKategoria, metoda, EnumExtension.GetListString<KategoriaPekaes>()),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesTypPlatnika, metoda, EnumExtension.GetListString<TypPlatnikaPekaes>()),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesCzyDataDoreczenia, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesDataDoreczenia, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneDateTime()),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesGodzinaDoreczeniaOd, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneGodzina()),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesGodzinaDoreczeniaDo, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneGodzina()),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesOdbiorWTerminalu, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesDataPodjecia, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneDateTime()),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesGodzinaPodjeciaOd, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneGodzina()),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesGodzinaPodjeciaDo, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneGodzina()),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesDowozDoTerminala, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesPowiadomienieEmailOPrzyjeciu, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesEmailPowiadomieniaOPrzyjeciu, metoda, null),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesPowiadomienieEmailOWydaniu, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesEmailPowiadomieniaOWydaniu, metoda, null),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesCzyPowiadomienieSmsOPrzyjeciu, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesTelefonPowiadomieniaSmsOPrzyjeciu, metoda, null),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesCzyPowiadomienieSmsOWydaniu, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesTelefonPowiadomieniaSmsOWydaniu, metoda, null),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesWniesienie, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesWwiezienie, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesDokumentyZwrotne, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesUwagi, metoda, null),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesPaczkaObjetosc, metoda, null, null, ENUMS.RodzajTabeliEtykietatora.Podpaczki),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesPaczkaLiczbaOpakowanZwrotnych, metoda, null, null, ENUMS.RodzajTabeliEtykietatora.Podpaczki),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesPaczkaIloscMiejscaPaletowego, metoda, null, null, ENUMS.RodzajTabeliEtykietatora.Podpaczki),
                    DefinicjaPolaPrzewoznikaFactory.GetPaczkiInt(IdPolaPrzewoznika.PekaesPaczkaLiczbaOpakowan, metoda),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesNumerPlatnika, metoda, null),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesNazwaPlatnika, metoda, null),
                    new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PekaesOdbiorcaSymbol, metoda, null)

            };
        }
    }
}
