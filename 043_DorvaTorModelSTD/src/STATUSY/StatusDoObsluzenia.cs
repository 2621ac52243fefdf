using System;

namespace DorvaTor.ModelSTD.STATUSY
{
    /// <summary>
    /// Podobna klasa do StatusAplikacji
    /// Zawiera stan i datę wystąpienia
    /// 1 numer przesyłki może mieć więcej niż jeden
    /// </summary>
    public class StatusDoObsluzenia
    {
        /// <summary>
        /// StanObslugiStatusu.IdZmianyStatusu refers to this Id. Several rows may share the same
        /// IdListu.
        /// </summary>
        public long Id { get; set; }
        public long IdListu { get; set; }
        public string Symbol { get; set; }
        public string Opis { get; set; }
        public DateTime DataAktualizacji { get; set; }
        public DateTime DataWystapienia { get; set; }
    }

}
