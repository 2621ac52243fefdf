/*
 * Builds the Raben field catalogue for the labeller: thirty-nine definitions, each created through
 * DefinicjaPolaPrzewoznikaFactory. The factory method chosen fixes each field's kind. GetTekst,
 * GetBool and GetDateTime make plain values, and GetEnum with the names of a Raben enum makes a
 * choice list. GetPaczkiTekst, GetPaczkiDecimal and GetPaczkiInt make the nine per-package fields.
 * Nothing is stored between calls.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;

using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.POLA
{
    /// <summary>
    ///   Определения полей для перевозчика "Raben"
    /// </summary>
    public static class DefinicjePolPrzewoznikaRaben
    {
        /// <summary>
        /// Returns a new list on each call, with entries grouped as written. The groups are
        /// reference texts, shipment kind and product type, instructions, four planned pickup and
        /// delivery dates, yes/no services, three enum-valued service variants, the package fields,
        /// and finally the label format settings. The grouping is by position only; no code here
        /// links one field to another, so moving a line changes only the order the caller receives.
        /// </summary>
        public static List < DefinicjaPolaPrzewoznika > Get()
        {
            // Used by the shipment-level entries. The nine GetPaczki entries pass
            // MetodaEksportuEnum.Raben directly instead. They carry the same tag today, but a
            // change made only to this local would not reach them.
            var metoda = MetodaEksportuEnum.Raben;

            // RabenFormatEtykiety and RabenFormatDrugiejEtykiety both read FormatEtykietyRaben, so
            // the first and second label offer the same format choices.
            // RabenCzyWydrukDrugiejEtykiety sits between them as a plain yes/no field. The
            // delivery services HMD, next day and fixed hour use the enums UslugaHmdRaben,
            // UslugaNdRaben and UslugaFixRaben. That makes them choice lists rather than the
            // yes/no switches used for the other services. Per-package amounts come as decimal for
            // pallet places and value, and as int for the three package counts.
            List < DefinicjaPolaPrzewoznika > r = new List < DefinicjaPolaPrzewoznika >
            {
                    DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.RabenIdentyfikatorKomunikatu,      metoda),
                    DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.RabenNumerFaktury,                metoda),
                    DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.RabenReferencjaPrzesylkii,        metoda),
                    DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.RabenIncoterms,                   metoda),
                    DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.RabenNumerWZ,                     metoda),
                    DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.RabenNumerZamowieniaOdbiorcy,     metoda),

                    DefinicjaPolaPrzewoznikaFactory.GetEnum(IdPolaPrzewoznika.RabenRodzajPrzesylki, metoda, EnumExtension.GetListString<RodzajPrzesylkiRaben>()),

                    DefinicjaPolaPrzewoznikaFactory.GetEnum(IdPolaPrzewoznika.RabenTypProduktu, metoda, EnumExtension.GetListString<TypProduktuRaben>()),

                    DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.RabenInstrukcjaTransportu, metoda),

                    DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.RabenInstrukcjePodjecia, metoda),

                    DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.RabenRodzajZabezpieczen, metoda),

                    DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.RabenIdentyfikatorPlatnika, metoda),

                    DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.RabenOdbiorcaNazwaSkrocona, metoda),

                    DefinicjaPolaPrzewoznikaFactory.GetDateTime(IdPolaPrzewoznika.RabenPlanowanePodjecieStart, metoda),

                    DefinicjaPolaPrzewoznikaFactory.GetDateTime(IdPolaPrzewoznika.RabenPlanowanePodjecieKoniec, metoda),

                    DefinicjaPolaPrzewoznikaFactory.GetDateTime(IdPolaPrzewoznika.RabenPlanowaneDoreczenieStart, metoda),

                    DefinicjaPolaPrzewoznikaFactory.GetDateTime(IdPolaPrzewoznika.RabenPlanowaneDoreczenieKoniec, metoda),

                    DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.RabenZwrotPaletRop, metoda),

                    DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.RabenZwrotDokumentowRod, metoda),

                    DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.RabenAwizacjaTelefonicznaCall, metoda),

                    DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.RabenZaladunekHlo, metoda),

                    DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.RabenRozladunekHun, metoda),

                    DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.RabenAwizacjaSmsIsms, metoda),

                    DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.RabenDoreczenieWSoboteSat, metoda),

                    DefinicjaPolaPrzewoznikaFactory.GetEnum(IdPolaPrzewoznika.RabenDoreczenieDoPrywatnejHmd, metoda, EnumExtension.GetListString<UslugaHmdRaben>()),

                    DefinicjaPolaPrzewoznikaFactory.GetEnum(IdPolaPrzewoznika.RabenNextDay, metoda, EnumExtension.GetListString<UslugaNdRaben>()),

                    DefinicjaPolaPrzewoznikaFactory.GetEnum(IdPolaPrzewoznika.RabenDoreczenieOGodzinieFix, metoda, EnumExtension.GetListString<UslugaFixRaben>()),

                    DefinicjaPolaPrzewoznikaFactory.GetPaczkiTekst(IdPolaPrzewoznika.RabenPaczkaOpis, MetodaEksportuEnum.Raben),

                    DefinicjaPolaPrzewoznikaFactory.GetPaczkiDecimal(IdPolaPrzewoznika.RabenPaczkaMiejscPaletowych, MetodaEksportuEnum.Raben),

                    DefinicjaPolaPrzewoznikaFactory.GetPaczkiDecimal(IdPolaPrzewoznika.RabenPaczkaWartosc, MetodaEksportuEnum.Raben),

                    DefinicjaPolaPrzewoznikaFactory.GetPaczkiTekst(IdPolaPrzewoznika.RabenPaczkaWartoscWaluta, MetodaEksportuEnum.Raben),

                    DefinicjaPolaPrzewoznikaFactory.GetPaczkiInt(IdPolaPrzewoznika.RabenPaczkaLiczbaOpakowan, MetodaEksportuEnum.Raben),

                    DefinicjaPolaPrzewoznikaFactory.GetPaczkiInt(IdPolaPrzewoznika.RabenPaczkaLiczbaOpakowanZwrotnych, MetodaEksportuEnum.Raben),

                    DefinicjaPolaPrzewoznikaFactory.GetPaczkiInt(IdPolaPrzewoznika.RabenPaczkaLiczbaJednostekTransportowych, MetodaEksportuEnum.Raben),

                    DefinicjaPolaPrzewoznikaFactory.GetPaczkiTekst(IdPolaPrzewoznika.RabenPaczkaTypTowaru, MetodaEksportuEnum.Raben),

                    DefinicjaPolaPrzewoznikaFactory.GetPaczkiTekst(IdPolaPrzewoznika.RabenPaczkaKodOpakowania, MetodaEksportuEnum.Raben),

                    DefinicjaPolaPrzewoznikaFactory.GetEnum(IdPolaPrzewoznika.RabenFormatEtykiety, metoda, EnumExtension.GetListString<FormatEtykietyRaben>()),

                    DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.RabenCzyWydrukDrugiejEtykiety, metoda),

                    DefinicjaPolaPrzewoznikaFactory.GetEnum(IdPolaPrzewoznika.RabenFormatDrugiejEtykiety, metoda, EnumExtension.GetListString<FormatEtykietyRaben>()),
            };

            // The returned list belongs to the caller; nothing here keeps a reference to it.
            return r;
        }
    }
}
