/*
 * Target width and height for rescaling. CzyUzupelnioneWymiary is true only when both are
 * positive, so 200 x 0 counts as unset.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.COMMON
{
    public class RozmiarySkalowania
    {
        public RozmiarySkalowania(int nowaSzerokosc, int nowaWysokosc)
        {
            NowaSzerokosc = nowaSzerokosc;
            NowaWysokosc = nowaWysokosc;
        }

        public int NowaWysokosc { get; set; }

        public int NowaSzerokosc { get; set; }

        public bool CzyUzupelnioneWymiary()
        {
            return NowaSzerokosc > 0 && NowaWysokosc > 0;
        }
    }
}
