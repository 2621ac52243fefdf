/*
 * Print format where List is 0, making it the default value of this enum.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.Model.PRZEWOZNIK.FEDEX.ENUMS
{
    public enum FormatWydruku 
    {
        List = 0, Etykieta = 1
    }
}
