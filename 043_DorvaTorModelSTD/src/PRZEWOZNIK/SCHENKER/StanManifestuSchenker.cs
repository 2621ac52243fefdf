/*
 * Carries a success flag, a comment and NumerZdn. GetStatus reports only the first two, so
 * CzySukces false with Komentarz "x" gives "Sukces=False - x" whatever NumerZdn holds.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    public class StanManifestuSchenker:StanOdpowiedziBase
    {
        public bool CzySukces { get; set; }
        public string Komentarz { get; set; }
        public decimal NumerZdn { get; set; }

        public StanManifestuSchenker()
        {
        }

        public override string GetStatus()
        {
            return $"Sukces={this.CzySukces} - {this.Komentarz}";
        }
    }
}
