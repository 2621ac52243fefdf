/*
 * Builds a Raben reference number from the waybill's parts, joined with underscores. It uses
 * IdPms, or, when IdPms is blank or "0", the standardized invoice number, followed by the string
 * from DateTimeUtilsStd.GetBezPrzerw. With neither identifier present, the list holds only that
 * last part.
 */
using DorvaTor.ModelSTD.UTILS;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN
{
    public static class RabenHelpers
    {
        public static string GenerujNumerReferencyjny(ListRaben list)
        {
            List<string> skladowe = new List<string>();
            if (!string.IsNullOrWhiteSpace(list.IdPms) && list.IdPms != "0")
                skladowe.Add(list.IdPms);
            else if (!string.IsNullOrWhiteSpace(list.NumerFaktury))
                skladowe.Add(StringUtilsStd.Standaryzuj(list.NumerFaktury));
            skladowe.Add(DateTimeUtilsStd.GetBezPrzerw());
            return Laczenie.ZlaczStringi(skladowe, "_");
        }
    }
   
}
