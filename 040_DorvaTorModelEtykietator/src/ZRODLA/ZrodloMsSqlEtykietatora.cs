/*
 * Exposes MsSQLService as a labeller source through three interfaces, building the connection
 * string once in the constructor and reusing it for every query and statement batch.
 */
using DorvaTor.Model.BAZY.MSSQL;
using DorvaTor.Model.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;

namespace DorvaTor.Model.Etykietator.ZRODLA
{
    public class ZrodloMsSqlEtykietatora : IZrodloEtykietatora, IZrodloEtykietatoraWykonajTransakcje, IZrodloEtykietatoraEscape
    {
        private KonfiguracjaPolaczeniaMsSql _konfiguracjaPolaczeania;
        private String _connStr;

        public ZrodloMsSqlEtykietatora(KonfiguracjaPolaczeniaMsSql kon)
        {
            // A null configuration is replaced by a default-constructed one, so
            // GetConnectionString always receives an object.
            _konfiguracjaPolaczeania = kon ?? new KonfiguracjaPolaczeniaMsSql();

            _connStr = MsSQLService.GetConnectionString(_konfiguracjaPolaczeania);
        }

        public DataTable PobierzRekordy(String select)
        {
            return DorvaTor.Model.BAZY.MSSQL.MsSQLService.UruchomQuery(select, _connStr);
        }

        /// <summary>
        /// The whole list goes to UruchomNonQuery in one call, and its int result is returned
        /// unchanged.
        /// </summary>
        public int WykonajTransakcje(List<string> kwerendy)
        {
            return DorvaTor.Model.BAZY.MSSQL.MsSQLService.UruchomNonQuery(kwerendy, _connStr);
        }

        public string Escape(string tekst)
        {
            return DorvaTor.Model.BAZY.MSSQL.MsSQLService.Escape(tekst);
        }
    }
}
