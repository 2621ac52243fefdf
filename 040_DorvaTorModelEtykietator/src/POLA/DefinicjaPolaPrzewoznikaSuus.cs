/*
 * Lists each field accepted by the Suus export method as a DefinicjaPolaPrzewoznika tagged with
 * MetodaEksportuEnum.Suus. Closed choices take their allowed values from a Suus enum through
 * EnumExtension.GetListString. Yes/no flags use GetDozwoloneBool, the unloading hour uses
 * GetDozwoloneGodzina, and the loading and unloading dates use GetDozwoloneDateTime. Free values
 * such as reference number, freight, currency or category get no list. The last four entries
 * describe per-package values in the Podpaczki table, while the others use the two- or
 * three-argument constructor with no table given.
 */
using DorvaTor.Model.Etykietator.ENUMS;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.POLA
{
    /// <summary>
    /// Holds no state; each call to Get builds a new list of newly constructed definitions, so
    /// changing the returned list does not affect later calls.
    /// </summary>
    public static class DefinicjaPolaPrzewoznikaSuus
    {
        /// <summary>
        /// Returns 41 definitions in the order written below; nothing here checks for a repeated
        /// IdPolaPrzewoznika, so adding an entry with an id already present would put two
        /// definitions for it in the list.
        /// </summary>
        public static List<DefinicjaPolaPrzewoznika> Get()
        {
            // Kept in one local so that every entry carries the same export method; changing it
            // here would retag all 41 definitions at once.
            MetodaEksportuEnum metoda = MetodaEksportuEnum.Suus;

            // Related fields sit next to each other, for example the SuusRozladunekNaGodzine flag
            // followed by SuusRozladunekNaGodzineGodzina with its hour format, and the
            // return-document flag followed by its number, marker, type and description. Of the
            // four package entries, two pass string.Empty with a list, SuusPaczkaLiOpakZwrotnych
            // uses the id, method and table overload, and SuusPaczkaLiczbaOpakowan goes through
            // DefinicjaPolaPrzewoznikaFactory.GetPaczkiInt, which makes that same three-argument
            // call.
            return new List<DefinicjaPolaPrzewoznika>
            {
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusFormulaHandlowa, metoda, EnumExtension.GetListString<FormulaHandlowaSuus>()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusTypZlecenia, metoda, EnumExtension.GetListString<TypZleceniaSuus>()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusNumerReferencyjny, metoda),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusKosztyDodatkowe, metoda),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusRodzajTowaru, metoda, EnumExtension.GetListString<RodzajTowaruSuus>()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusRyzykoStrajkowe, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusRyzykoWojenne, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusAkceptacjaOswiadczenia, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusWinda, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusPowiadomienieOdbiorcy, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusPowiadomienieNadawcy, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusDokumentZwrotny, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusDokumentZwrotnyNumer, metoda),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusDokumentZwrotnyZnacznik, metoda, EnumExtension.GetListString<ZnacznikDokumentuZwrotnegoSuus>()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusDokumentZwrotnyTyp, metoda, EnumExtension.GetListString<TypDokumentuZwrotnegoSuus>()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusDokumentZwrotnyOpis, metoda),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusDostawaWlasnaTyp, metoda, EnumExtension.GetListString<TypDostawyWlasnejSuus>()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusDostawaWlasnaTerminal, metoda),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusOdbiorWlasny, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusOdbiorWlasnyNazwisko, metoda),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusOdbiorWlasnyNrDokumentu, metoda),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusPaleciak, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusZaladunekBoczny, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusRozladunekBoczny, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusRozladunekNaGodzine, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusRozladunekNaGodzineGodzina, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneGodzina()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusDostawaWPrzedziale, metoda, EnumExtension.GetListString<PrzedzialDostawySuus>()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusAwizacjaSMS, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusWniesienie, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusDataZaladunku, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneDateTime()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusCzyDataZaladunku, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusCzyDataRozladunku, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusDataRozladunku, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneDateTime()),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusGrupaKosztowa, metoda),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusFracht, metoda),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusFrachtWaluta, metoda),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusKategoria, metoda),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusPaczkaSymbolOpakowania, metoda, EnumExtension.GetListString<SymbolOpakowaniaSuus>(), string.Empty, RodzajTabeliEtykietatora.Podpaczki),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusPaczkaCzyPietrowanie, metoda,  DefinicjaPolaPrzewoznika.GetDozwoloneBool(), string.Empty, RodzajTabeliEtykietatora.Podpaczki),
                 new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SuusPaczkaLiOpakZwrotnych, metoda, RodzajTabeliEtykietatora.Podpaczki),
                 DefinicjaPolaPrzewoznikaFactory.GetPaczkiInt(IdPolaPrzewoznika.SuusPaczkaLiczbaOpakowan, metoda),
            };
        }
    }
}
