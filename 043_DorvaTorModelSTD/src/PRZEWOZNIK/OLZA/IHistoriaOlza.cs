/*
 * History of Olza lists: load by long id, search filtered by flags, dates and account, and
 * deletion by int id.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.OLZA
{
    public interface IHistoriaOlza
    {
        ListOlza GetListOlza(long id);
        List<WyswietlanyListOlza> GetListyOlza(bool bezNumeruListu, bool bezmanifestu, DateTime dataOd, DateTime dataDo, String guidKonta);
        void UsunList(int idListu, int idUzytkownika);
    }
}
