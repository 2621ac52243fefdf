/*
 * History of Polkurier lists: load by long id, search filtered by flags, dates and account, and
 * deletion by int id.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER
{
    public interface IHistoriaPolkurier
    {
        ListPolkurier GetListPolkurier(long id);
        List<WyswietlanyListPolkurier> GetListyPolkurier(bool bezNumeruListu, bool bezmanifestu, DateTime dataOd, DateTime dataDo, String guidKonta);
        void UsunList(int idListu, int idUzytkownika);
    }
}
