using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA
{
    /// <summary>
    /// Which packet attributes and goods attributes a Packeta method sends. Only the carriers that
    /// deliver outside the EU customs area (CH, UA, RU, GB) take a customs declaration: the delivery
    /// cost on the packet and the goods with all their attributes. Home delivery inside the EU
    /// (CZ, SK, HU, RO, BG) takes neither.
    /// </summary>
    public static class MetodyPacketaHelpers
    {
        private static readonly HashSet<MetodaEksportuEnum> _metodyZDeklaracjaCelna = new HashSet<MetodaEksportuEnum>
        {
            MetodaEksportuEnum.PacketaChpost, MetodaEksportuEnum.PacketaChpostPriority,
            MetodaEksportuEnum.PacketaUarosan, MetodaEksportuEnum.PacketaUanovaposhta,
            MetodaEksportuEnum.PacketaRupost, MetodaEksportuEnum.PacketaRuposthome,
            MetodaEksportuEnum.PacketaRuposthomeems, MetodaEksportuEnum.PacketaRuposteconomy,
            MetodaEksportuEnum.PacketaGbroyal24, MetodaEksportuEnum.PacketaGbroyal48
        };

        private static bool CzyDeklaracjaCelna(MetodaEksportuEnum metoda) => _metodyZDeklaracjaCelna.Contains(metoda);

        public static bool CzyAtrybutyPaczki(this MetodaEksportuEnum metoda) => CzyDeklaracjaCelna(metoda);
        public static bool CzyTowary(this MetodaEksportuEnum metoda) => CzyDeklaracjaCelna(metoda);
        public static bool countryOfOrigin(this MetodaEksportuEnum metoda) => CzyDeklaracjaCelna(metoda);
        public static bool currency(this MetodaEksportuEnum metoda) => CzyDeklaracjaCelna(metoda);
        public static bool customsCode(this MetodaEksportuEnum metoda) => CzyDeklaracjaCelna(metoda);
        public static bool invoiceIssueDate(this MetodaEksportuEnum metoda) => CzyDeklaracjaCelna(metoda);
        public static bool invoiceNumber(this MetodaEksportuEnum metoda) => CzyDeklaracjaCelna(metoda);
        public static bool isFoodBook(this MetodaEksportuEnum metoda) => CzyDeklaracjaCelna(metoda);
        public static bool isVoc(this MetodaEksportuEnum metoda) => CzyDeklaracjaCelna(metoda);
        public static bool productEan(this MetodaEksportuEnum metoda) => CzyDeklaracjaCelna(metoda);
        public static bool productName(this MetodaEksportuEnum metoda) => CzyDeklaracjaCelna(metoda);
        public static bool unitsCount(this MetodaEksportuEnum metoda) => CzyDeklaracjaCelna(metoda);
        public static bool value(this MetodaEksportuEnum metoda) => CzyDeklaracjaCelna(metoda);
        public static bool valueEur(this MetodaEksportuEnum metoda) => CzyDeklaracjaCelna(metoda);
        public static bool weight(this MetodaEksportuEnum metoda) => CzyDeklaracjaCelna(metoda);
    }
}
