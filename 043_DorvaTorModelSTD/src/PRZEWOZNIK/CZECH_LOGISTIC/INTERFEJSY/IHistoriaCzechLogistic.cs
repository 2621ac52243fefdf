/*
 * History access for Czech Logistic lists: load by id, two searches, and deletion taking a user
 * id.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY
{
    public interface IHistoriaCzechLogistic
    {
        ListCzechLogistic GetListCzechLogistic(int id);
        List<WyswietlanyListCzechLogistic> GetListyCzechLogistic(bool bezmanifestu, DateTime dataOd, DateTime dataDo, String guidKonta);
        /// <summary>
        /// This search narrows by account GUID and NumerZbioru instead of by dates.
        /// </summary>
        List<WyswietlanyListCzechLogistic> GetListyCzechLogistic(String guidKonta, string numerZbioru);
        void UsunList(int idListu, int idUzytkownika);
    }
}
