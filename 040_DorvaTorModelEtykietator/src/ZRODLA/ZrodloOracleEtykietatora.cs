/*
 * Exposes OracleService as a labeller source through three interfaces. Every method forwards to
 * the matching static OracleService call, and the two database calls use the connection string
 * computed once in the constructor.
 */
using DorvaTor.Model.BAZY.ORACLE;
using DorvaTor.Model.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;

namespace DorvaTor.Model.Etykietator.ZRODLA
{
    public class ZrodloOracleEtykietatora : IZrodloEtykietatora, IZrodloEtykietatoraWykonajTransakcje, IZrodloEtykietatoraEscape
    {
        private KonfiguracjaPolaczeniaOracle _konfiguracjaPolaczeania;
        private String _connStr;

        public ZrodloOracleEtykietatora(KonfiguracjaPolaczeniaOracle kon)
        {
            // Substituting a default-constructed configuration for null keeps GetConnectionString
            // from receiving null.
            _konfiguracjaPolaczeania = kon ?? new KonfiguracjaPolaczeniaOracle();

            _connStr = OracleService.GetConnectionString(_konfiguracjaPolaczeania);
        }

        public DataTable PobierzRekordy(String select)
        {
            return OracleService.UruchomQuery(select, _connStr);
        }

        /// <summary>
        /// The whole list is sent in one UruchomNonQuery call.
        /// </summary>
        public int WykonajTransakcje(List<string> kwerendy)
        {
            return OracleService.UruchomNonQuery(kwerendy, _connStr);
        }

        public string Escape(string tekst)
        {
            return OracleService.Escape(tekst);
        }
    }
}
