/*
 * Record of one handling attempt: the status and source ids it refers to, its success flag, a
 * message and the mechanism used.
 */
using DorvaTor.ModelSTD.STATUSY.ENUMS;

namespace DorvaTor.ModelSTD.STATUSY
{
    public class StanObslugiStatusuZapis
    {
        public long IdZmianyStatusu { get; set; }
        public long IdZrodloStan { get; set; }
        public bool CzySukces { get; set; }
        public string Wiadomosc { get; set; }
        public MechanizmObslugiStatusu Mechanizm { get; set; }
    }
}
