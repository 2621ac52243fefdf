using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;
using System;

namespace DorvaTor.ModelSTD.COMON
{
    /// <summary>
    /// Builds the carrier's public tracking page address for a shipment number. The carrier is
    /// taken from the export method's Spedytor.
    /// </summary>
    public static class TrackingLinkGenerator
    {
        /// <summary>
        /// Empty text when there is no number or the carrier has no known tracking page.
        /// </summary>
        public static string DoWWW(string numerListu, MetodaEksportuEnum metoda)
        {
            if (string.IsNullOrWhiteSpace(numerListu))
            {
                return string.Empty;
            }

            string wzorzec = GetWzorzec(MetodyEksportu.Instance.GetMetoda(metoda)?.Spedytor ?? SpedytorEnum.Nieznany);
            if (string.IsNullOrEmpty(wzorzec))
            {
                return string.Empty;
            }

            return string.Format(wzorzec, Uri.EscapeDataString(numerListu.Trim()));
        }

        private static string GetWzorzec(SpedytorEnum spedytor)
        {
            switch (spedytor)
            {
                case SpedytorEnum.PocztaPolska: return "https://emonitoring.poczta-polska.pl/?numer={0}";
                case SpedytorEnum.InPost: return "https://inpost.pl/sledzenie-przesylek?number={0}";
                case SpedytorEnum.DPD: return "https://tracktrace.dpd.com.pl/parcelDetails?typ=1&p1={0}";
                case SpedytorEnum.Gls: return "https://gls-group.eu/PL/pl/sledzenie-paczek?match={0}";
                case SpedytorEnum.Dhl: return "https://www.dhl.com/pl-pl/home/sledzenie.html?tracking-id={0}";
                case SpedytorEnum.Ups: return "https://www.ups.com/track?tracknum={0}";
                case SpedytorEnum.FedEx: return "https://www.fedex.com/fedextrack/?trknbr={0}";
                case SpedytorEnum.Packeta: return "https://tracking.packeta.com/pl/?id={0}";
                default: return string.Empty;
            }
        }
    }
}
