/*
 * Groups owned quantities under one carrier id; the constructor starts Ilosci as an empty list, so
 * it is non-null until reassigned.
 */
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.MAGAZYN.POZYCJE
{
    public class IloscPosiadanegoTowaruWNosniku
    {
        public IloscPosiadanegoTowaruWNosniku() {
            Ilosci = new List<IloscPosiadanegoTowaru>();
        }

        public int IdNosnika { get; set; }

        public List<IloscPosiadanegoTowaru> Ilosci { get; set; }
    }
}
