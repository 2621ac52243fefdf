/*
 * Carries a success flag and a comment; GetStatus formats them, so CzySukces true with Komentarz
 * "ok" gives "Sukces=True - ok".
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    public class StanAnulowaniaSchenker:StanOdpowiedziBase
    {
        public bool CzySukces { get; set; }
        public string Komentarz { get; set; }

        public StanAnulowaniaSchenker()
        {
        }

        public override string GetStatus()
        {
            return $"Sukces={this.CzySukces} - {this.Komentarz}";
        }
    }
}
