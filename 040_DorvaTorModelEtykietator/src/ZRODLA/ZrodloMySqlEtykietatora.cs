/*
 * Exposes MySqlService as a labeller source through three interfaces. The connection string is
 * derived once in the constructor and reused by the query and statement-list calls, while Escape
 * needs no connection.
 */
using DorvaTor.Model.BAZY.MYSQL;
using DorvaTor.Model.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;

namespace DorvaTor.Model.Etykietator.ZRODLA
{
    public class ZrodloMySqlEtykietatora : IZrodloEtykietatora, IZrodloEtykietatoraWykonajTransakcje, IZrodloEtykietatoraEscape
    {
        private KonfiguracjaPolaczeniaMySql _konfiguracjaPolaczeania;
        private String _connStr;

        public ZrodloMySqlEtykietatora(KonfiguracjaPolaczeniaMySql kon)
        {
            // A null configuration falls back to a default-constructed KonfiguracjaPolaczeniaMySql
            // before the string is built.
            _konfiguracjaPolaczeania = kon ?? new KonfiguracjaPolaczeniaMySql();

            _connStr = MySqlService.GetConnectionString(_konfiguracjaPolaczeania);
        }

        public DataTable PobierzRekordy(String select)
        {
            return MySqlService.UruchomQuery(select, _connStr);
        }

        public int WykonajTransakcje(List<string> kwerendy)
        {
            return MySqlService.UruchomNonQuery(kwerendy, _connStr);
        }

        public string Escape(string tekst)
        {
            return MySqlService.Escape(tekst);
        }
    }
}
