/*
 * Maps an export method to its product types. SchenkerParcel gives Parcel and PremiumParcel,
 * SchenkerSystem gives SYSTEM and PREMIUMSYSTEM, and any other method throws
 * InvalidOperationException.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS;
using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    public class TypyProduktowSchenkerHelper
    {
        public static List<TypProduktuSchenker> Get(MetodaEksportuEnum metoda)
        {
            if (metoda==MetodaEksportuEnum.SchenkerParcel)
            {
                // A new list is built on each call, so a caller may change it without affecting
                // later results.
                return new List<TypProduktuSchenker>()
                {
                    TypProduktuSchenker.Parcel,
                    TypProduktuSchenker.PremiumParcel,
                };
            }
            else if (metoda==MetodaEksportuEnum.SchenkerSystem)
            {
                return new List<TypProduktuSchenker>()
                {
                    TypProduktuSchenker.SYSTEM,
                    TypProduktuSchenker.PREMIUMSYSTEM,
                };
            }

            throw new InvalidOperationException($"Nie udało się ustalić produktów DB Schenker  dla metody eksportu: {metoda}");
        }
    }
}
