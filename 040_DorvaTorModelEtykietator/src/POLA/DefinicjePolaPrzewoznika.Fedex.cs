/*
 * Produces the catalogue of FedEx-specific fields for the labeller. One static method builds a
 * list of field definitions, each tagged with the FedEx export method. Where a field's value is
 * constrained, its definition carries the list of allowed values. Those values come from two
 * sources: the yes/no list of GetDozwoloneBool, or the string names of a FedEx enum read through
 * EnumExtension.GetListString. Two entries are placed in the Podpaczki table; the others pass no
 * table argument and take the constructor's default. The class keeps no state of its own between
 * calls.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.POLA
{
    /// <summary>
    ///   Определения полей для перевозчика "Fedex"
    /// </summary>
    public static class DefinicjePolPrzewoznikaFedex
    {
        /// <summary>
        /// Returns 27 definitions in the order written below; nothing sorts them, so that order is
        /// the one the caller sees. Most entries call the constructor directly, and the trailing
        /// arguments pick the overload: id and method alone for free values, an added value list
        /// for constrained ones, and an added table kind for package rows. FedexUslugiTelefon alone
        /// goes through DefinicjaPolaPrzewoznikaFactory.GetBool, so it also gets whatever that
        /// factory sets besides the yes/no list.
        /// </summary>
        public static List < DefinicjaPolaPrzewoznika > Get()
        {
            // FedExPaczkaNumerZewnetrzny also sets Nazwa through an object initializer, so its
            // display name is the one given here rather than any name the constructor supplies.
            // FedExSerwisSms and FedExSerwisEmail both read RodzajPowiadomieniaFedEx, so they
            // offer the same choices. Each of the three delivery restriction fields reads its own
            // enum, so their choices differ. Nothing here checks ids, so a duplicated
            // IdPolaPrzewoznika would simply appear twice in the result.
            var r = new List < DefinicjaPolaPrzewoznika >
                    {
                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExMpk, MetodaEksportuEnum.FedEx),
                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExnumerKuriera, MetodaEksportuEnum.FedEx),
                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExNumerZewnetrzny, MetodaEksportuEnum.FedEx),
                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExUwagi, MetodaEksportuEnum.FedEx),
                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExPodpisNadawcy, MetodaEksportuEnum.FedEx),

                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExPaczkaNumerZewnetrzny, MetodaEksportuEnum.FedEx, ENUMS.RodzajTabeliEtykietatora.Podpaczki) { Nazwa = "Numer zewnętrzny paczki" },
                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExPaczkaKsztalt, MetodaEksportuEnum.FedEx,DefinicjaPolaPrzewoznika.GetDozwoloneBool(), null, ENUMS.RodzajTabeliEtykietatora.Podpaczki),

                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExDorDoRakWlasnych, MetodaEksportuEnum.FedEx, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExDorDoSieciHandlowej, MetodaEksportuEnum.FedEx, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExDorNaAdresPrywatny,  MetodaEksportuEnum.FedEx, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExPotwDoreczeniaNaEmail, MetodaEksportuEnum.FedEx, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExPotwNadaniaNaEmail, MetodaEksportuEnum.FedEx, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExZwrotDokumentow, MetodaEksportuEnum.FedEx, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExZwrotPalet, MetodaEksportuEnum.FedEx, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExLiczbaPaletEP, MetodaEksportuEnum.FedEx),
                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExLiczbaPaletEU, MetodaEksportuEnum.FedEx),

                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExSerwisSms  , MetodaEksportuEnum.FedEx, EnumExtension.GetListString<RodzajPowiadomieniaFedEx>()),
                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExSerwisEmail, MetodaEksportuEnum.FedEx, EnumExtension.GetListString<RodzajPowiadomieniaFedEx>()),

                            DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.FedexUslugiTelefon,MetodaEksportuEnum.FedEx),

                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExRozladunek,            MetodaEksportuEnum.FedEx,    DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExZaladunek,             MetodaEksportuEnum.FedEx,    DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExWniesienie,            MetodaEksportuEnum.FedEx,    DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExZniesienie,            MetodaEksportuEnum.FedEx,    DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExZastrzezeneiNaDzien,  MetodaEksportuEnum.FedEx,        EnumExtension.GetListString<ZastrzezenieDoreczeniaNaDzien>()),
                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExZastrzezeneiDoGodziny, MetodaEksportuEnum.FedEx,        EnumExtension.GetListString<ZastrzezenieDoreczeniaDoGodz>()),
                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExZastrzezeneiNaGodzine, MetodaEksportuEnum.FedEx,        EnumExtension.GetListString<ZastrzezenieDoreczeniaNaGodz>()),

                            new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.FedExOdbiorcaCzyFirma,      MetodaEksportuEnum.FedEx,    DefinicjaPolaPrzewoznika.GetDozwoloneBool()),

                    };

            // The list is built on each call and not kept, so a caller that edits it changes only
            // its own copy.
            return r;
        }
    }
}
