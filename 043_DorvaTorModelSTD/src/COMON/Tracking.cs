using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;
using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.COMON
{
    /// <summary>
    /// Links to the carriers' public parcel-tracking pages. The carrier is the Spedytor of the export
    /// method, so every method of one carrier (also through a broker) gets that carrier's page.
    /// </summary>
    public static class Tracking
    {
        private static readonly Dictionary<SpedytorEnum, string> StronySledzenia = new Dictionary<SpedytorEnum, string>
        {
            { SpedytorEnum.PocztaPolska, "https://emonitoring.poczta-polska.pl/?numer={0}" },
            { SpedytorEnum.FedEx, "https://www.fedex.com/fedextrack/?trknbr={0}" },
            { SpedytorEnum.InPost, "https://inpost.pl/sledzenie-przesylek?number={0}" },
            { SpedytorEnum.DPD, "https://tracktrace.dpd.com.pl/parcelDetails?p1={0}" },
            { SpedytorEnum.Gls, "https://gls-group.eu/PL/pl/sledzenie-paczek?match={0}" },
            { SpedytorEnum.Dhl, "https://www.dhl.com/pl-pl/home/tracking.html?tracking-id={0}&submit=1" },
            { SpedytorEnum.Ups, "https://www.ups.com/track?loc=pl_PL&tracknum={0}" },
            { SpedytorEnum.Tnt, "https://www.tnt.com/express/pl_pl/site/shipping-tools/tracking.html?searchType=con&cons={0}" },
            { SpedytorEnum.Packeta, "https://tracking.packeta.com/pl/?id={0}" },
        };

        /// <summary>
        /// Address of the tracking page of the list's number, or an empty string when the number is
        /// empty or no page is known for the method's carrier.
        /// </summary>
        public static string GetLinkDoStronyWWW(string numerListu, MetodaEksportuEnum metoda)
        {
            if (string.IsNullOrWhiteSpace(numerListu))
            {
                return string.Empty;
            }
            MetodaEksportu metodaEksportu = MetodyEksportu.Instance.GetMetoda(metoda);
            if (metodaEksportu == null || !StronySledzenia.TryGetValue(metodaEksportu.Spedytor, out string wzor))
            {
                return string.Empty;
            }
            return string.Format(wzor, Uri.EscapeDataString(numerListu.Trim()));
        }
    }
}
