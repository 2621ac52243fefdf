/*
 * History of Raben lists: load by long id, search filtered by flags, dates and account, and
 * deletion by int id.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN
{
    public interface IHistoriaRaben
    {
        ListRaben GetListRaben(long id);
        List<WyswietlanyListRaben> GetListyRaben(bool bezNumeruListu, bool bezmanifestu, DateTime dataOd, DateTime dataDo, String guidKonta);
        void UsunList(int idListu, int idUzytkownika);
    }
}
