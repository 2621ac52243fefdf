/*
 * History of Jas lists: load by id, search filtered by flags, date range and account GUID, and
 * deletion taking a user id.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.JAS.INTERFEJSY
{
    public interface IHistoriaJasFbg
    {
        ListJas GetListJas(int idListu);
        List<ListJasWyswietlany> GetListyJas(bool bezmanifestu, bool wszystkie, DateTime dataOd, DateTime dataDo, String guidKonta);
        void UsunList(int idListu, int idUzytkownika);
    }
}
