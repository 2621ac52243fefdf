/*
 * Maps a Schenker product type to a default packaging code: Parcel and PremiumParcel give "PC",
 * PREMIUMSYSTEM and SYSTEM give "EP", and any other value throws InvalidOperationException naming
 * the product.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS;
using System;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    public class DomyslneOpakowanieHelper
    {
        public static string GetDlaProduktu(TypProduktuSchenker typProduktu)
        {
            // The empty start value is never returned, since every branch either assigns a code or
            // throws.
            string kod = string.Empty;
            if(typProduktu == TypProduktuSchenker.Parcel || typProduktu == TypProduktuSchenker.PremiumParcel)
            {
                kod = "PC";
            }else if(typProduktu == TypProduktuSchenker.PREMIUMSYSTEM || typProduktu == TypProduktuSchenker.SYSTEM)
            {
                kod = "EP";
            }
            else
            {
                throw new InvalidOperationException($"Brak możliwości ustalenia domyślnego kodu opakowania Schenker dla produktu: {typProduktu}");
            }
            return kod;
        }
    }
}
