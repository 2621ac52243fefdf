/*
 * The number and identifiers of one entry in StanPrzygotowaniaListu.Podpaczki.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.COMMON
{
    public class PrzygotowaniaPodpaczka
    {
        public string NumerPodpaczki { get; set; }

        public string IdentyfikatorOperatora { get; set; }

        public string Identyfikator { get; set; }//robot internal
    }
}
