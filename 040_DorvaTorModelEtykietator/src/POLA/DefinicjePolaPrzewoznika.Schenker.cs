/*
 * Produces the Schenker field catalogue for the labeller by repeating one field set for each
 * export method that MetodyEksportu.Instance reports for the Schenker interface. The public Get
 * asks that catalogue for the methods and calls the private Get once per method. It then flattens
 * the results with SelectMany, so the output is grouped by method in the order the catalogue
 * returns them. With two methods and the 73 entries of one set, the result holds 146 definitions;
 * with no methods it is empty.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;

using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Etykietator.POLA
{
    /// <summary>
    ///   Определения полей для перевозчика "Schenker"
    /// </summary>
    public static class DefinicjePolaPrzewoznikaSchenker
    {
        /// <summary>
        /// Builds a new list on every call, so callers may add to or reorder the result without
        /// touching other callers. Every entry is tagged with one Schenker export method and
        /// nothing else. Some entries use the factory and some call the constructor directly, so a
        /// change to the factory defaults reaches only the factory-built fields.
        /// </summary>
        public static List< DefinicjaPolaPrzewoznika > Get()
        {
            // Each Schenker method of the catalogue (Parcel, System) gets the full field set.
            return MetodyEksportu.Instance.GetMetodyInterfejsu(InterfejsPrzewoznika.Schenker).SelectMany(x => Get(x.Metoda)).ToList();
        }

        /// <summary>
        /// Builds the 73 definitions for one export method. The parameter is the only input and is
        /// stamped on every entry. Value constraints come from the trailing argument:
        /// GetDozwoloneDateTime for the two dates, GetDozwoloneGodzina for the four time bounds,
        /// and GetDozwoloneBool for the many yes/no services. Enum names supply the product,
        /// reference type and print format choices. Entries with only an id and a method, such as
        /// the NIP, email and phone fields, take free values.
        /// </summary>
        private static List< DefinicjaPolaPrzewoznika > Get(MetodaEksportuEnum metoda)
        {

            // Several services come as a yes/no switch followed by its detail field, for example
            // SchenkerAwizacjaSMSOdbiorcy and then SchenkerAwizacjaSMSOdbiorcyTelefon. The pairing
            // is by position and name only; nothing here ties the detail to the switch. The seven
            // entries before the last belong to packages. Six of them pass
            // RodzajTabeliEtykietatora.Podpaczki, two of those with the yes/no list and
            // string.Empty in the fourth slot. SchenkerPaczkaLiczbaOpakowan comes from
            // GetPaczkiInt. The final entry, SchenkerFormatWydruku, is built with GetEnum and
            // passes no table argument.
            List<DefinicjaPolaPrzewoznika> r = new List<DefinicjaPolaPrzewoznika>
                                               {
                                                       DefinicjaPolaPrzewoznikaFactory.GetEnum(IdPolaPrzewoznika.SchenkerTypProduktu, metoda, EnumExtension.GetListString<TypProduktuSchenker>()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerDataOdbioru, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneDateTime()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerGodzinaOdbioruOd, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneGodzina()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerGodzinaOdbioruDo, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneGodzina()),

                                                       DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.SchenkerUstawDateDoreczenia, metoda),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerDataDoreczenia, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneDateTime()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerGodzinaDoreczeniaOd, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneGodzina()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerGodzinaDoreczeniaDo, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneGodzina()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerOdbiorcaNumerKlienta, metoda),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerOdbiorcaNazwa2, metoda),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerOdbiorcaLokalizacja, metoda),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerOdbiorcaNumerPaletowy, metoda),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerOdbiorcaNIP, metoda),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerWniesienie, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerWyladunek, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerObrotPaletami, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerLiczbaPaletZwrotnych, metoda),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerAwizacjaDoSieci, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerScedowanieKosztu, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerDokumentyZwrotne, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerDokumentyZwrotneLiczba, metoda),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerDokumentyZwrotneTyp, metoda),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerDokumentyZwrotneReferencja, metoda),

                                                       DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.SchenkerDokumentyZwrotneOryginal, metoda),

                                                       DefinicjaPolaPrzewoznikaFactory.GetLiczba(IdPolaPrzewoznika.SchenkerDokumentyZwrotneOryginalLiczba, metoda),

                                                       DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.SchenkerDokumentyZwrotneOryginalTyp, metoda),

                                                       DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.SchenkerDokumentyZwrotneOryginalReferencja, metoda),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerDostawaDo10, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerDostawaDo10Premium, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerDostawaDo13, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerDostawaDo13Premium, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerDostawaPo16, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerDostawaNaDzien, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerDostawaUzgadniana, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerSystemPaletowy, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       DefinicjaPolaPrzewoznikaFactory.GetLiczba(IdPolaPrzewoznika.SchenkerSystemPaletowyLiczbaPalet, metoda),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerPolecenieOdbioru, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerAwizacjaEmailOdbiorcy, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerAwizacjaEmailOdbiorcyEmail, metoda),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerAwizacjaSMSOdbiorcy, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerAwizacjaSMSOdbiorcyTelefon, metoda),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerAwizacjaTelefonicznaOdbiorcy, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerAwizacjaTelefonicznaOdbiorcyTelefon, metoda),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerOdbiorWDniuZlecenia, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerAwizacjaEmailNadawcy, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerAwizacjaEmailNadawcyEmail, metoda),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerAwizacjaSMSNadawcy, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerAwizacjaSMSNadawcyTelefon, metoda),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerAwizacjaTelefonicznaNadawcy, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerAwizacjaTelefonicznaNadawcyTelefon, metoda),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerOdbiorNaDzien, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerOdbiorPoranek, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerOdbiorPopoludnie, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerDostawaPoranek, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerDostawaPopoludnie, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerWindaPrzyOdbiorze, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerWindaPrzyDostawie, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerBrak24TOdbior, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerBrak24TDostawa, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerKomentarz, metoda),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerInstrukcjeDoreczenia, metoda),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerReferencjaNumer, metoda),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerReferencjaTyp, metoda, EnumExtension.GetListString<TypReferencjiSchenker>()),

                                                       DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.SchenkerReferencjaZbiorczaNumer, metoda),

                                                       DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.SchenkerReferencjaZbiorczaTyp, metoda),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerPaczkaNazwaTowaru, metoda, ENUMS.RodzajTabeliEtykietatora.Podpaczki),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerPaczkaNiestandard, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool(), string.Empty, ENUMS.RodzajTabeliEtykietatora.Podpaczki),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerPaczkaPietrowanie, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool(), string.Empty, ENUMS.RodzajTabeliEtykietatora.Podpaczki),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerPaczkaIdOpakowania, metoda, ENUMS.RodzajTabeliEtykietatora.Podpaczki),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerPaczkaKodOpakowania, metoda, ENUMS.RodzajTabeliEtykietatora.Podpaczki),

                                                       new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SchenkerPaczkaTypZabezpieczenia, metoda, ENUMS.RodzajTabeliEtykietatora.Podpaczki),

                                                       DefinicjaPolaPrzewoznikaFactory.GetPaczkiInt(IdPolaPrzewoznika.SchenkerPaczkaLiczbaOpakowan, metoda),

                                                       DefinicjaPolaPrzewoznikaFactory.GetEnum(IdPolaPrzewoznika.SchenkerFormatWydruku, metoda, EnumExtension.GetListString<FormatWydrukuSchenker>())
                                               };

            // The public Get copies these items, in this order, into the combined list through
            // SelectMany, so this per-method list is not returned on its own.
            return r;
        }
    }
}
