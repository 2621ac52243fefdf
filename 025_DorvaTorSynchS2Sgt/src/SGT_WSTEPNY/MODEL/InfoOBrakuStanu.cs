/*
 * Plain data holder pairing two integer ids and a string symbol with a decimal quantity; it has no
 * behaviour.
 */
namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL
{
    public class InfoOBrakuStanu
    {
        public int IdTowaru { get; set; }
        public int idPozycji { get; set; }
        public string Symbol { get; set; }
        public decimal Brakuje { get; set; }
    }
}
