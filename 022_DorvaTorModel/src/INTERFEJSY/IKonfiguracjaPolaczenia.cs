/*
 * Declares saving, running a query string into a DataTable, and an SQL property.
 */
using System.Data;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IKonfiguracjaPolaczenia
    {
        void Zapisz();
        DataTable UruchomQuery(string query);
        string ZapytanieSql { get; set; }
    }
}
