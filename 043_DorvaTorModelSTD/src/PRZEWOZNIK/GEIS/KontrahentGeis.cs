/*
 * Pairs an AdresGeis with a KontaktGeis, both created in the constructor, so a new instance has
 * neither null.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.GEIS
{
    public class KontrahentGeis
    {
        public KontrahentGeis ()
        {
            Odbiorca = new AdresGeis();
            KontaktOdbiorcy = new KontaktGeis();
        }


        public AdresGeis Odbiorca { get; set; }

        public KontaktGeis KontaktOdbiorcy { get; set; }
    }
}
