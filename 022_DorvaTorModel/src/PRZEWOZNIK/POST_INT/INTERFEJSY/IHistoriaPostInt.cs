/*
 * Declares storage calls for PostInt lists: load one by id, list them by date range, account and
 * dispatch filter, delete one for a user, and stamp groups of ids with dispatch or register
 * numbers.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY
{
    public interface IHistoriaPostInt
    {
        ListPostInt GetListPostInt(Int32 id);
        List<WyswietlanyListPostInt> GetListyPostInt(Boolean bezmanifestu, DateTime dataOd, DateTime dataDo, String guidKonta, String idDispatch);
        void UsunList(Int32 idListu, Int32 idUzytkownika);
        void SetPostIntDispatch(List<Int32> idListow, String dispatchNumer, String dispatchId);
        void SetPostIntRegister(List<Int32> idListow, String registerNumer);
    }
}
