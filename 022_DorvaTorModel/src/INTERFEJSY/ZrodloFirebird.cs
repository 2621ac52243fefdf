/*
 * Implements IZrodloEtykietatora over a Firebird database by handing queries, batches of
 * statements and escaping to FirebirdService. The connection string is built once in the
 * constructor and reused for every call.
 */
using System.Collections.Generic;
using System.Data;
using DorvaTor.ModelSTD.BAZY.FIREBIRD;

namespace DorvaTor.Model.INTERFEJSY
{
    class ZrodloFirebird : IZrodloEtykietatora
    {
        private KonfiguracjaPolaczeniaFirebird _konfiguracja;
        private string _connStr;

        public ZrodloFirebird(KonfiguracjaPolaczeniaFirebird konfiguracja)
        {
            _konfiguracja = konfiguracja;
            // Built once here, so later changes to the configuration object are not picked up by
            // this instance.
            _connStr = FirebirdService.GetConnectionString(_konfiguracja);
        }
        public DataTable PobierzRekordy(string select)
        {
            return FirebirdService.UruchomQuery(select, _connStr);
        }

        public  int WykonajTransakcje(List<string> kwerendy)
        {
            return FirebirdService.UruchomNonQuery(kwerendy, _connStr);
        }

        public string Escape(string tekst)
        {
            return FirebirdService.Escape(tekst);
        }
    }
}
