/*
 * Joins the distinct addresses of one recipient type with ';'. It returns the alternative address
 * only when the recipient list is null or empty, not when no entry matches the type.
 */
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.POWIADOMIENIA
{
    public class AdresaciDoZastepnik
    {
        public static string Get(TypAdresata typ, List<AdresatEmail> adresaci, string emailAlternatywny)
        {
            if (adresaci == null || !adresaci.Any()) {
                return emailAlternatywny;
            }

            return Laczenie.ZlaczStringi(adresaci.Where(x => x.Typ == typ).Select(x => x.Email).Distinct().ToList(), ";");
        }
    }
}
