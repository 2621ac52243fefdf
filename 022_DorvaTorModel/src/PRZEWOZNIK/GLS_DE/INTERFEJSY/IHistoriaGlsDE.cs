/*
 * Reads stored consignments, either one by id or a display list filtered by manifest flags, a date
 * range and an account guid.
 */
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_DE.INTERFEJSY
{
    public interface IHistoriaGlsDe
    {
        ListGlsDe GetListGlsDe(int id);

        List<WyswietlanyListGlsDe> GetListyGlsDe(bool bezmanifestu, bool wszystkie, System.DateTime dataOd, System.DateTime dataDo, string guidKonta);
    }
}
