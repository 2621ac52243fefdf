/*
 * Builds carrier field definitions for the labeler, with one static helper per kind of value, and
 * each helper forwards to a DefinicjaPolaPrzewoznika constructor overload. Helpers named
 * GetPaczki… pass RodzajTabeliEtykietatora.Podpaczki. GetHHmm and GetEnum pass Glowna explicitly.
 * GetBool, GetTekst, GetLiczba and GetDateTime leave the table to whichever overload they call.
 * Allowed values come from the GetDozwolone helpers of DefinicjaPolaPrzewoznika or, for enum
 * fields, from the list the caller supplies.
 */
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.POLA
{
    using DorvaTor.Model.Etykietator.ENUMS;
    using DorvaTor.Model.Etykietator.POLA;
    using DorvaTor.ModelSTD.COMMON.ENUMS;

    public static class DefinicjaPolaPrzewoznikaFactory
    {
        public static DefinicjaPolaPrzewoznika GetBool(IdPolaPrzewoznika idPola, MetodaEksportuEnum metoda)
        {
            // Only the allowed yes/no values are added to the id and method, so this uses the
            // three-argument overload with no explicit table.
            return new DefinicjaPolaPrzewoznika(idPola, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool());
        }

        public static DefinicjaPolaPrzewoznika GetTekst(IdPolaPrzewoznika idPola, MetodaEksportuEnum metoda)
        {
            // Makes exactly the same call as GetLiczba: with no allowed-value list and no table,
            // text and number fields differ only in the helper's name.
            return new DefinicjaPolaPrzewoznika(idPola, metoda);
        }

        public static DefinicjaPolaPrzewoznika GetHHmm(IdPolaPrzewoznika idPola, MetodaEksportuEnum metoda)
        {
            // The null fourth argument fills the slot that the Suus package entries fill with
            // string.Empty, and this lets the main table be named explicitly.
            return new DefinicjaPolaPrzewoznika(idPola, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneGodzina(), null, RodzajTabeliEtykietatora.Glowna);
        }

        public static DefinicjaPolaPrzewoznika GetLiczba(IdPolaPrzewoznika idPola, MetodaEksportuEnum metoda)
        {
            return new DefinicjaPolaPrzewoznika(idPola, metoda);
        }

        public static DefinicjaPolaPrzewoznika GetEnum(IdPolaPrzewoznika idPola, MetodaEksportuEnum metoda, List<string> wartosciEnuma)
        {
            // The caller's list is used as the allowed values unchanged; passing an empty or null
            // list is not checked here.
            return new DefinicjaPolaPrzewoznika(idPola, metoda, wartosciEnuma, null, RodzajTabeliEtykietatora.Glowna);
        }

        public static DefinicjaPolaPrzewoznika GetPaczkiTekst(IdPolaPrzewoznika idPola, MetodaEksportuEnum metoda)
        {
            return new DefinicjaPolaPrzewoznika(idPola, metoda, RodzajTabeliEtykietatora.Podpaczki);
        }

        public static DefinicjaPolaPrzewoznika GetPaczkiDecimal(IdPolaPrzewoznika idPola, MetodaEksportuEnum metoda)
        {
            // GetPaczkiTekst, GetPaczkiDecimal and GetPaczkiInt all make this same call, so the
            // value type in the helper's name is not passed on to the definition.
            return new DefinicjaPolaPrzewoznika(idPola, metoda, RodzajTabeliEtykietatora.Podpaczki);
        }

        public static DefinicjaPolaPrzewoznika GetPaczkiInt(IdPolaPrzewoznika idPola, MetodaEksportuEnum metoda)
        {
            return new DefinicjaPolaPrzewoznika(idPola, metoda, RodzajTabeliEtykietatora.Podpaczki);
        }

        public static DefinicjaPolaPrzewoznika GetPaczkiBoolean(IdPolaPrzewoznika idPola, MetodaEksportuEnum metoda)
        {
            // Same allowed yes/no values as GetBool, but the definition is placed in the
            // per-package table.
            return new DefinicjaPolaPrzewoznika(idPola, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool(), null, RodzajTabeliEtykietatora.Podpaczki);
        }

        public static DefinicjaPolaPrzewoznika GetPaczkiHHmm(IdPolaPrzewoznika idPola, MetodaEksportuEnum metoda)
        {
            return new DefinicjaPolaPrzewoznika(idPola, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneGodzina(), null, RodzajTabeliEtykietatora.Podpaczki);
        }

        public static DefinicjaPolaPrzewoznika GetPaczkiEnum(IdPolaPrzewoznika idPola, MetodaEksportuEnum metoda, List<string> wartosciEnuma)
        {
            return new DefinicjaPolaPrzewoznika(idPola, metoda, wartosciEnuma, null, RodzajTabeliEtykietatora.Podpaczki);
        }

        public static DefinicjaPolaPrzewoznika GetDateTime(IdPolaPrzewoznika idPola, MetodaEksportuEnum metoda)
        {
            // Unlike GetHHmm, no table is passed, so the table is whatever the three-argument
            // overload sets.
            return new DefinicjaPolaPrzewoznika(idPola, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneDateTime());
        }
    }
}
