/*
 * A serializable container of four strings naming an SQL server, an authentication mode, a login
 * and a database.
 */
using System;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    [Serializable]
    public class DaneUruchomieniaZPliku
    {
        public DaneUruchomieniaZPliku()
        {

        }

        public string sql_server { get; set; }
        public string auth_mode { get; set; }
        public string sql_login { get; set; }
        public string database { get; set; }
    }
}
