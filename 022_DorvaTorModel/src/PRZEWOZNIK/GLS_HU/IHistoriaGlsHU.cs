/*
 * Stored consignment access: read one by id, list by country, manifest flag, date range and
 * account guid, or delete one given a user id.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS_HU.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_HU
{
    public interface IHistoriaGlsHu
    {
        ListGlsHu GetListGlsHu(int id);

        List<WyswietlanyListGlsHu> GetListyGlsHu(KrajGlsHu kraj, bool bezmanifestu, System.DateTime dataOd, System.DateTime dataDo, string guidKonta);

        void UsunList(int idListu, int idUzytkownika);
    }
}
