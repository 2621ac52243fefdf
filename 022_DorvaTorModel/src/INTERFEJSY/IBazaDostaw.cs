/*
 * Adds a full delivery record, returning an int, finds deliveries by record ids for a given source
 * and database name, and exposes dictionary values as a list.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.DOSTAWY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;
using System.Collections.Generic;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IBazaDostaw
    {
        int DodajDostawe(DostawaPelna nowaDostawa);
        List<InformacjaODostawie> WyszukajDostawy(List<int> idRekordow, Zrodlo zrodlo, string nazwaBazy);
        
        List<WartoscSlownika> WartosciSlownikowe { get; }
    }
}
