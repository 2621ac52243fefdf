/*
 * Holds search criteria with one IdNosnika and a list IdNosnikow, which starts null.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.Model.Baza
{
    public class ParametryWyszukiwaniaNosnikowp
    {
        public int IdNosnika { get; set; }
        public List<int> IdNosnikow { get; set; }
    }
}
