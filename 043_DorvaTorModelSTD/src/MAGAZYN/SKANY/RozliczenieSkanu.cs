/*
 * Plain serializable record of one scan settlement: the settled scan, the settlement type, the
 * settling object and user, its date, remarks and the settled quantity, with no logic of its own.
 */
using DorvaTor.ModelSTD.MAGAZYN.SKANY.ENUMS;
using System;
using System.Data.Common;

namespace DorvaTor.ModelSTD.MAGAZYN.SKANY
{
    [Serializable]
    public class RozliczenieSkanu
    {
        public RozliczenieSkanu() { }

        public long IdSkanuRozliczanego { get; set; }
        public TypRozliczeniaSkanu Typ { get; set; }
        public long IdObiektuRozliczajacego { get; set; }
        public DateTime DataRozliczenia { get; set; }
        public int IdUzytkownikaRozliczajacego { get; set; }
        public string UwagiDoRozliczenia { get; set; }
        public decimal IloscRozliczana { get; set; }
    }
}
