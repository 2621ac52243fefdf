/*
 * Declares access to JAS list history. It gets one ListJas by int id, and returns
 * ListJasWyswietlany entries for two bool flags, a date range and a guidKonta string. It also
 * deletes a list by id together with a user id.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.JAS.INTERFEJSY
{
    public  interface IHistoriaJasFbg
    {
        #region Metody methody wirutalne i wymagajace IMPLEMENTACJI
        ListJas GetListJas(int idListu);

        List<ListJasWyswietlany> GetListyJas(bool bezmanifestu, bool wszystkie, DateTime dataOd, DateTime dataDo, string guidKonta);

        void UsunList(int idListu, int idUzytkownika);
        #endregion


    }

}
