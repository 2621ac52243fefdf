/*
 * Plain conversion rule linking a product id and barcode to a quantity expressed in the base unit.
 */
namespace DorvaTor.Model.KOMPLETACJA
{
    public class PrzelicznikOpakowaniaZbiorczego
    {
        public PrzelicznikOpakowaniaZbiorczego()
        {
        }

        public int IdTowaru { get; set; }

        public string JmPodstawowa { get; set; }

        public string KodKreskowy { get; set; }

        public decimal IloscPodstawowejJm { get; set; }
    }
}
