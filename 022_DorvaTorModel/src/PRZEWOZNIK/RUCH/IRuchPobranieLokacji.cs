/*
 * A single call that returns the list of LokacjaRuch entries through GetListaPOPeR.
 */
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.RUCH
{
    public interface IRuchPobranieLokacji
    {
        List<LokacjaRuch> GetListaPOPeR();
    }

}
