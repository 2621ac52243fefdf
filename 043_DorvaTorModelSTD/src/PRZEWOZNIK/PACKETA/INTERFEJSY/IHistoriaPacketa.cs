/*
 * History of Packeta lists: load by id, filtered search, deletion, and saving external courier
 * data for a chosen list with a user id.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.INTERFEJSY
{
    public interface IHistoriaPacketa
    {
        ListPacketa GetListPacketa(int id);
        List<WyswietlanyListPacketa> GetListyPacketa(bool bezNumeruListu, bool bezmanifestu, DateTime dataOd, DateTime dataDo, String guidKonta);
        void UsunList(int idListu, int idUzytkownika);
        void ZapiszDaneKurieraPacketa(int wybranyListId, DaneZewnetrznegoKurieraPacketa daneKuriera, int getIdZalogowanego);
    }
}
