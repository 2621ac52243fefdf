/*
 * Exposes Firebird as a labeller source through three interfaces. The constructor turns the
 * configuration into a connection string once, and each method hands that string, with its query
 * text, to the matching static FirebirdService call. Unlike the other three sources, a null
 * configuration reaches GetConnectionString unchanged.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.BAZY.FIREBIRD;
using System;
using System.Collections.Generic;
using System.Data;

namespace DorvaTor.Model.Etykietator.ZRODLA
{
    public class ZrodloFirebirdEtykietatora : IZrodloEtykietatora, IZrodloEtykietatoraWykonajTransakcje, IZrodloEtykietatoraEscape
    {
        private KonfiguracjaPolaczeniaFirebird _konfiguracjaPolaczeania;
        private String _connStr;

        public ZrodloFirebirdEtykietatora(KonfiguracjaPolaczeniaFirebird kon)
        {
            _konfiguracjaPolaczeania = kon;
            _connStr = FirebirdService.GetConnectionString(_konfiguracjaPolaczeania);
        }

        public DataTable PobierzRekordy(String select)
        {
            return DorvaTor.ModelSTD.BAZY.FIREBIRD.FirebirdService.UruchomQuery(select, _connStr);
        }

        public int WykonajTransakcje(List<string> kwerendy)
        {
            return DorvaTor.ModelSTD.BAZY.FIREBIRD.FirebirdService.UruchomNonQuery(kwerendy, _connStr);
        }

        /// <summary>
        /// Escaping goes through FirebirdService alone and does not use the connection string.
        /// </summary>
        public string Escape(string tekst)
        {
            return DorvaTor.ModelSTD.BAZY.FIREBIRD.FirebirdService.Escape(tekst);
        }
    }
}
