/*
 * History of Pharmalink lists: load by long id, search filtered by number and manifest flags,
 * dates and account GUID, and deletion by int id with a user id.
 */
using System;
using System.Collections.Generic;

using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK
{
    public interface IHistoriaPharmalink
    {
        ListPharmalink GetListPharmalink(long id);
        List<WyswietlanyListPharmalink> GetListyPharmalink(bool bezNumeruListu, bool bezmanifestu, DateTime dataOd, DateTime dataDo, String guidKonta);
        void UsunList(int idListu, int idUzytkownika);
    }
}
