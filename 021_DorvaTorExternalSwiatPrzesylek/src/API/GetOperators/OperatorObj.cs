/*
 * Describes one operator: an integer id, a name, and the country_list strings that
 * OperatorObjKonwerter passes on.
 */
using System.Collections.Generic;

namespace DorvaTor.External.SwiatPrzesylek.API.GetOperators
{
    public class OperatorObj
    {
        public int id { get; set; }
        public string name { get; set; }
        public List<string> country_list { get; set; }
    }
}
