/*
 * Runs labeller SELECT templates against whichever database server the KonfiguracjaZrodla names.
 * DlaWszystkichTabel sends each non-blank template through DlaTabeli and names each result after a
 * RodzajTabeliEtykietatora value, which are the names KolumnyTabeliEtykietatora later matches.
 * DlaTabeli and DlaTabeliPoRef fill placeholders through KodyParametrowZapytaniaEtykietatora, then
 * both hand the finished text to Wykonaj. Wykonaj dispatches on ustawienia.Rodzaj to the Firebird,
 * MsSql, MySql or Oracle service. No state is kept between calls.
 */
using DorvaTor.Model.BAZY.MSSQL;
using DorvaTor.Model.BAZY.MYSQL;
using DorvaTor.Model.BAZY.ORACLE;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.Etykietator.ENUMS;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.ModelSTD.BAZY.FIREBIRD;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Data;

namespace DorvaTor.Model.Etykietator.ZRODLA
{
    public class WykonajZapytanie
    {
        public static DataSet DlaWszystkichTabel(KonfiguracjaZrodla ustawienia, String idObiektu)
        {
            DataSet odp = new DataSet();

            // Null, empty or whitespace templates are skipped, so the result holds zero to three
            // tables; with only SelectRekordow set, for example, it holds just the Glowna table.
            if(!String.IsNullOrWhiteSpace(ustawienia.SelectRekordow))
            {
                DataTable dt = DlaTabeli(ustawienia.SelectRekordow, idObiektu, ustawienia);
                // The name must equal the enum's ToString, because KolumnyTabeliEtykietatora
                // identifies tables by that string only.
                dt.TableName = RodzajTabeliEtykietatora.Glowna.ToString();
                odp.Tables.Add(dt);
            }

            if(!String.IsNullOrWhiteSpace(ustawienia.SelectRekordowPodpaczki))
            {
                DataTable dt = DlaTabeli(ustawienia.SelectRekordowPodpaczki, idObiektu, ustawienia);
                dt.TableName = RodzajTabeliEtykietatora.Podpaczki.ToString();
                odp.Tables.Add(dt);
            }

            if(!String.IsNullOrWhiteSpace(ustawienia.SelectRekordowTowarow))
            {
                DataTable dt = DlaTabeli(ustawienia.SelectRekordowTowarow, idObiektu, ustawienia);
                dt.TableName = RodzajTabeliEtykietatora.Towary.ToString();
                odp.Tables.Add(dt);
            }

            return odp;
        }

        public static DataTable DlaTabeli(String szablonSelecta, String idObiektu, KonfiguracjaZrodla ustawienia)
        {
            // The two date arguments are fixed to DateTime.MinValue and DateTime.MaxValue and the
            // last one to an empty string, so only idObiektu differs between calls.
            String selectUzupelniony = KodyParametrowZapytaniaEtykietatora.Zamien(szablonSelecta, DateTime.MinValue, DateTime.MaxValue, idObiektu, String.Empty);

            return Wykonaj(selectUzupelniony, ustawienia);
        }


        public static DataTable DlaTabeliPoRef(String szablonSelecta, String numerReferencyjny, KonfiguracjaZrodla ustawienia)
        {
            String selectUzupelniony = KodyParametrowZapytaniaEtykietatora.ZamienReferencje(szablonSelecta, numerReferencyjny);

            return Wykonaj(selectUzupelniony, ustawienia);
        }

        /// <summary>
        /// The connection string is built anew from the matching configuration on every call,
        /// unlike the Zrodlo classes, which build it once in their constructors.
        /// </summary>
        public static DataTable Wykonaj(String selectUzupelniony, KonfiguracjaZrodla ustawienia)
        {
            switch (ustawienia.Rodzaj)
            {
                case RodzajSerwera.Firebird:
                    {
                        String connStr = FirebirdService.GetConnectionString(ustawienia.KonfiguracjaFirebird);

                        return FirebirdService.UruchomQuery(selectUzupelniony, connStr);
                    }

                case RodzajSerwera.MsSql:
                    {
                        String connStr = MsSQLService.GetConnectionString(ustawienia.KonfiguracjaMsSql);

                        return MsSQLService.UruchomQuery(selectUzupelniony, connStr);
                    }

                case RodzajSerwera.MySql:
                    {
                        String connStr = MySqlService.GetConnectionString(ustawienia.KonfiguracjaMySql);

                        return MySqlService.UruchomQuery(selectUzupelniony, connStr);
                    }

                case RodzajSerwera.Oracle:
                    {
                        String connStr = OracleService.GetConnectionString(ustawienia.KonfiguracjaOracle);

                        return OracleService.UruchomQuery(selectUzupelniony, connStr);
                    }
            }

            // Reached for any Rodzaj value without a case above.
            throw new KomunikatException("Nie ma obsługi serera: " + ustawienia.Rodzaj.ToString());
        }
    }
}
